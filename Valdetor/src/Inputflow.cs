/*
 * Tracks mouse, key, scroll and space-mouse input for a frame loop. Each GLFW press and release
 * event is stamped with the frame time, and per-frame queries compare those stamps. NewFrame runs
 * once per frame: it shifts the cursor history, copies the uptime into nowMs, refreshes long-press
 * stamps, clears the scroll sum and samples the space mouse. The event handlers write the
 * timestamp arrays using that nowMs and the Get queries read them, so a press counts as "down"
 * only while its stamp matches the current nowMs. Consumers can mark a button or key used so that
 * usageSafe queries ignore it until release, and Blocked hides most input from the queries.
 */
using Ellatix.GlfwApi;
using Ellatix.Logging;
using Ellatix.Numerics;

namespace Valdetor;

public static class Inputflow {
    /// <summary>
    /// Cursor positions read at the latest NewFrame and at the one before; their difference is the
    /// mouse delta.
    /// </summary>
    internal static double2 cursorPos;
    internal static double2 cursorPosLast;
    /// <summary>
    /// Sum of scroll offsets received since the last NewFrame, which resets it to zero.
    /// </summary>
    internal static double2 scrollDelta;
    /// <summary>
    /// A press released within this many ms counts as a click; a press held longer than this
    /// becomes a long press.
    /// </summary>
    internal static double clickIntervalMs = 200;
    /// <summary>
    /// Maximum gap in ms between two clicks for them to form a double click.
    /// </summary>
    internal static double dblClickIntervalMs = 300;
    /// <summary>
    /// Frame time in ms, copied from the uptime in NewFrame; every event stamp and every this-frame
    /// check uses it.
    /// </summary>
    internal static double nowMs;
    /// <summary>
    /// Per-button timestamps in ms, indexed by button 0..4, where 0 means the event has not
    /// happened yet. A button is held while its release stamp is older than its press stamp: press
    /// 1000 with release 0 means held, while release 1100 means not held.
    /// </summary>
    internal static double[] tMouseButtonPressed = new double[5];
    internal static double[] tMouseButtonLongPressed = new double[5];
    internal static double[] tMouseButtonReleased = new double[5];
    internal static double[] tMouseButtonClicked = new double[5];
    internal static double[] tMouseButtonDblTap = new double[5];
    /// <summary>
    /// Modifiers recorded at press and cleared on release.
    /// </summary>
    internal static GlfwModifier[] mouseButtonModifiers = new GlfwModifier[5];
    /// <summary>
    /// When true, most queries report no input, but the event handlers keep recording stamps.
    /// </summary>
    public static bool Blocked = false;

    //mostly for use inside update() where frame-runners expect to use those inputs themselves (jank, legacy)
    public static bool[] MouseButtonUsed = new bool[5];
    /// <summary>
    /// Size of the per-key arrays. Keys are indexed by their int value and only negative values are
    /// rejected, so every key code passed in must be below this.
    /// </summary>
    internal const int KeyCount = 349; //how it be
    internal static double[] tKeyPressed = new double[KeyCount];
    internal static double[] tKeyLongPressed = new double[KeyCount];
    internal static double[] tKeyReleased = new double[KeyCount];
    internal static GlfwModifier[] keyModifiers = new GlfwModifier[KeyCount];
    /// <summary>
    /// Per-key consumed flags, the key counterpart of MouseButtonUsed; ResetInputEvtUsage clears
    /// them once the key is no longer held.
    /// </summary>
    internal static bool[] keysUsed = new bool[KeyCount];
    internal static bool needInvalidateMouseDelta = false;
    /// <summary>
    /// Makes the next NewFrame treat the current cursor position as the previous one, so the delta
    /// for that frame is zero instead of a jump.
    /// </summary>
    public static void InvalidateMouseDelta() => needInvalidateMouseDelta = true;
    /// <summary>
    /// Must run once per frame, because the event stamps and every this-frame check compare against
    /// the nowMs read here.
    /// </summary>
    internal static void NewFrame() {
        cursorPosLast = cursorPos;
        cursorPos = BVR.Window.CursorPos;
        // Discarding the old position hides a cursor jump, for example from (0,0) to (500,300),
        // that would otherwise read as a delta of (500,300).
        if (needInvalidateMouseDelta) {
            cursorPosLast = cursorPos;
            needInvalidateMouseDelta = false;
        }

        nowMs = BVR.Uptime.TotalMilliseconds;
        // A held button whose press is more than clickIntervalMs old gets its long-press stamp
        // refreshed to now on each frame. Pressed at 1000, a frame at 1250 exceeds 1200 and stamps
        // 1250, which the long-press query sees as later than the press.
        for (int i = 0; i < 5; i++) {
            if (GetMouseButton((GlfwMouseButton)i) && nowMs > tMouseButtonPressed[i] + clickIntervalMs)
                tMouseButtonLongPressed[i] = nowMs;
        }
        // Keys apply the same rule but test held state directly from the stamps, so neither
        // Blocked nor the used flags affect it.
        for (int i = 0; i < KeyCount; i++) {
            if (tKeyPressed[i] > 0 && tKeyReleased[i] < tKeyPressed[i] && nowMs > tKeyPressed[i] + clickIntervalMs)
                tKeyLongPressed[i] = nowMs;
        }

        // Cleared here so that the next batch of scroll events accumulates from zero.
        scrollDelta = double2.Zero;
        SpaceMouse.Sample();
    }
    /// <summary>
    /// Space-mouse values are zeroed while input is blocked or the window lacks focus.
    /// </summary>
    public static float3 GetSpaceMouseTranslation() {
        if (Blocked || !BVR.Window.IsFocused)
            return float3.Zero;
        return SpaceMouse.Translation;
    }
    public static float3 GetSpaceMouseRotation() {
        if (Blocked || !BVR.Window.IsFocused)
            return float3.Zero;
        return SpaceMouse.Rotation;
    }
    /// <summary>
    /// Difference between the positions read by the last two NewFrame calls, or zero after
    /// InvalidateMouseDelta.
    /// </summary>
    public static double2 GetMouseDelta() {
        if (Blocked)
            return double2.Zero;
        return cursorPos - cursorPosLast;
    }
    public static double2 GetScrollDelta() {
        if (Blocked)
            return double2.Zero;
        return scrollDelta;
    }
    /// <summary>
    /// Adds rather than replaces, so several scroll events within one frame sum up.
    /// </summary>
    internal static void OnMouseScrollEvt(GlfwWindow wnd, double2 xyoffset) {
        scrollDelta += xyoffset;
    }
    public static void OnMouseButtonEvt(GlfwWindow window, GlfwMouseButton button, GlfwButtonAction action, GlfwModifier mods) {
        // Only buttons 0..4 are tracked; any other button index is dropped.
        if ((int)button < 0 || (int)button >= tMouseButtonPressed.Length)
            return;
        if (action == GlfwButtonAction.Press) {
            tMouseButtonPressed[(int)button] = nowMs;
            mouseButtonModifiers[(int)button] = mods;
        }
        else if (action == GlfwButtonAction.Release) {
            tMouseButtonReleased[(int)button] = nowMs;
            mouseButtonModifiers[(int)button] = GlfwModifier.None;

            // A release counts as a click only if a press was recorded at most clickIntervalMs
            // before it: press 1000 then release 1150 is a click, while release 1300 is not.
            if (tMouseButtonPressed[(int)button] <= 0 || nowMs > tMouseButtonPressed[(int)button] + clickIntervalMs)
                return;
            // A click within dblClickIntervalMs of the previous click marks a double tap. Clicks
            // at 1100 and 1300 differ by 200, which is under 300, so the stamp becomes 1300.
            if (tMouseButtonClicked[(int)button] > 0 && nowMs - tMouseButtonClicked[(int)button] < dblClickIntervalMs)
                tMouseButtonDblTap[(int)button] = nowMs;
            // Stored after the check so that the comparison above still sees the previous click.
            tMouseButtonClicked[(int)button] = nowMs;
        }
    }
    public static void OnKeyEvt(GlfwWindow window, GlfwKey key, int scancode, GlfwKeyAction action, GlfwModifier mods) {
        // Keys are indexed by their raw int value, and negative codes are ignored.
        int intKeyRemap = ((int)key);
        if (intKeyRemap < 0)
            return;
        if (action == GlfwKeyAction.Press) {
            tKeyPressed[intKeyRemap] = nowMs;
            keyModifiers[intKeyRemap] = mods;
        }
        else if (action == GlfwKeyAction.Release) {
            tKeyReleased[intKeyRemap] = nowMs;
            keyModifiers[intKeyRemap] = GlfwModifier.None;
        }
    }
    /// <summary>
    /// Marks a button consumed, so usageSafe queries return false for it until it is released and
    /// ResetInputEvtUsage runs.
    /// </summary>
    public static void UseMouseButton(GlfwMouseButton btn) => MouseButtonUsed[(int)btn] = true;
    public static void UseMouseButton(int btn) => MouseButtonUsed[btn] = true;
    public static void UseKey(GlfwKey key) {
        int intKeyRemap = (int)key;
        if (intKeyRemap < 0)
            return;
        keysUsed[intKeyRemap] = true;
    }
    /// <summary>
    /// Clears the consumed flags of inputs that are no longer held, so a flag lasts for the rest of
    /// a hold. Passing force clears every mouse flag; key flags ignore force and persist only while
    /// the key stays held.
    /// </summary>
    internal static void ResetInputEvtUsage(bool force = false) {
        // The button is checked with usageSafe false so that the flag itself cannot make it look
        // released. While Blocked, the button reads as released, so its flag clears too.
        for (int i = 0; i < MouseButtonUsed.Length; i++)
            MouseButtonUsed[i] = MouseButtonUsed[i] && (GetMouseButton((GlfwMouseButton)i, false) && !force);
        for (int i = 0; i < KeyCount; i++)
            keysUsed[i] = keysUsed[i] && (tKeyPressed[i] > 0 && tKeyReleased[i] < tKeyPressed[i]);
    }
    /// <summary>
    /// Returns the modifiers held when the button was pressed; button must be in 0..4.
    /// </summary>
    public static GlfwModifier GetMouseButtonMods(int button) {
        if (Blocked)
            return GlfwModifier.None;
        return mouseButtonModifiers[button];
    }
    public static bool GetMouseButton(int button, bool usageSafe = true) => GetMouseButton((GlfwMouseButton)button, usageSafe);
    /// <summary>
    /// Held means a recorded press newer than the last release. A press and a release stamped in
    /// the same frame share nowMs, so that button never reads as held, although Up and Clicked
    /// still fire.
    /// </summary>
    public static bool GetMouseButton(GlfwMouseButton button, bool usageSafe = true) {
        if (Blocked)
            return false;
        return tMouseButtonPressed[(int)button] > 0 && tMouseButtonReleased[(int)button] < tMouseButtonPressed[(int)button] && (!usageSafe || !MouseButtonUsed[(int)button]);
    }
    public static bool GetMouseButtonDown(int button, bool usageSafe = true) => GetMouseButtonDown((GlfwMouseButton)button, usageSafe);
    /// <summary>
    /// True only in the frame the press was stamped, because the press time must match nowMs and
    /// the next NewFrame moves nowMs on.
    /// </summary>
    public static bool GetMouseButtonDown(GlfwMouseButton button, bool usageSafe = true) {
        return GetMouseButton(button) && tMouseButtonPressed[(int)button].IsNearly(nowMs) && (!usageSafe || !MouseButtonUsed[(int)button]);
    }
    /// <summary>
    /// Held, with a press close to the last click. A click at 1100 followed by a press at 1250
    /// gives 150 &lt;= 300, so tap-then-hold is reported for as long as the button stays down.
    /// tMouseButtonClicked still holds the earlier click because it changes only on release.
    /// </summary>
    public static bool GetMouseButtonTapAndHold(int button, bool usageSafe = true) {
        return GetMouseButton(button, usageSafe) && (tMouseButtonPressed[button] - tMouseButtonClicked[button]).Abs() <= dblClickIntervalMs;
    }
    /// <summary>
    /// The same test, limited to the frame of the second press.
    /// </summary>
    public static bool GetMouseButtonDoubleDown(int button, bool usageSafe = true) {
        return GetMouseButtonDown(button, usageSafe) && (tMouseButtonPressed[button] - tMouseButtonClicked[button]).Abs() <= dblClickIntervalMs;
    }
    public static bool GetMouseButtonUp(int button, bool usageSafe = true) => GetMouseButtonUp((GlfwMouseButton)button, usageSafe);
    /// <summary>
    /// Released in this frame: not held, and the release stamp matches nowMs. GetMouseButton is
    /// called with usageSafe false so that a used flag cannot make a held button look released.
    /// </summary>
    public static bool GetMouseButtonUp(GlfwMouseButton button, bool usageSafe = true) {
        if (Blocked)
            return false;
        return !GetMouseButton(button, false) && (tMouseButtonReleased[(int)button]).IsNearly(nowMs) && (!usageSafe || !MouseButtonUsed[(int)button]);
    }
    public static bool GetMouseButtonClicked(int button, bool usageSafe = true) => GetMouseButtonClicked((GlfwMouseButton)button, usageSafe);
    public static bool GetMouseButtonClicked(GlfwMouseButton button, bool usageSafe = true) {
        // A release in this frame that came within clickIntervalMs of the press; press 1000 with a
        // release frame at 1150 gives true.
        return GetMouseButtonUp(button, usageSafe) && nowMs <= tMouseButtonPressed[(int)button] + clickIntervalMs && (!usageSafe || !MouseButtonUsed[(int)button]);
    }
    public static bool GetMouseButtonDblClicked(int button, bool usageSafe = true) => GetMouseButtonDblClicked((GlfwMouseButton)button, usageSafe);
    /// <summary>
    /// Reads the double-tap stamp set by OnMouseButtonEvt, so it is true only in the frame of the
    /// second click.
    /// </summary>
    public static bool GetMouseButtonDblClicked(GlfwMouseButton button, bool usageSafe = true) {
        if (Blocked)
            return false;
        return tMouseButtonDblTap[(int)button].IsNearly(nowMs) && (!usageSafe || !MouseButtonUsed[(int)button]);
    }
    public static bool GetMouseButtonLongPressed(int button, bool usageSafe = true) => GetMouseButtonLongPressed((GlfwMouseButton)button, usageSafe);
    /// <summary>
    /// True on every frame from the point NewFrame stamps a long press later than the current
    /// press, until the button is released.
    /// </summary>
    public static bool GetMouseButtonLongPressed(GlfwMouseButton button, bool usageSafe = true) {
        if (Blocked)
            return false;
        int intKeyRemap = (int)button;
        return tMouseButtonLongPressed[intKeyRemap] > 0 && tMouseButtonPressed[intKeyRemap] > 0
            && tMouseButtonPressed[intKeyRemap] < tMouseButtonLongPressed[intKeyRemap] //how long we are pressed
            && tMouseButtonReleased[intKeyRemap] < tMouseButtonPressed[intKeyRemap] //same as GetMouseButton()
            && (!usageSafe || !MouseButtonUsed[intKeyRemap]);
    }
    public static bool GetMouseButtonLongUp(int button, bool usageSafe = true) => GetMouseButtonLongUp((GlfwMouseButton)button, usageSafe);
    /// <summary>
    /// True in the frame a long-pressed button is released, using the same long-press stamps as
    /// GetMouseButtonLongPressed.
    /// </summary>
    public static bool GetMouseButtonLongUp(GlfwMouseButton button, bool usageSafe = true) {
        if (Blocked)
            return false;
        int intKeyRemap = (int)button;
        return tMouseButtonLongPressed[intKeyRemap] > 0 && tMouseButtonPressed[intKeyRemap] > 0
            && tMouseButtonPressed[intKeyRemap] < tMouseButtonLongPressed[intKeyRemap] //how long we are pressed
            && tMouseButtonReleased[intKeyRemap].IsNearly(nowMs) //same as GetMouseButtonUp()
            && (!usageSafe || !MouseButtonUsed[intKeyRemap]);
    }
    /// <summary>
    /// Asks the window for the live key state instead of the recorded stamps, so used flags do not
    /// apply; Unknown and Blocked both report Release.
    /// </summary>
    public static GlfwKeyAction GetKeyAction(GlfwKey key) {
        if (Blocked)
            return GlfwKeyAction.Release;
        if (key != GlfwKey.Unknown)
            return BVR.Window.GetKey(key);
        return GlfwKeyAction.Release;
    }
    public static GlfwModifier GetKeyMods(GlfwKey key) {
        if (Blocked)
            return GlfwModifier.None;
        int intKeyRemap = (int)key;
        if (intKeyRemap < 0)
            return GlfwModifier.None;
        return keyModifiers[intKeyRemap];
    }
    /// <summary>
    /// Applies the same held rule as GetMouseButton to the key stamps.
    /// </summary>
    public static bool GetKey(GlfwKey key, bool usageSafe = true) {
        if (Blocked)
            return false;
        int intKeyRemap = (int)key;
        if (intKeyRemap < 0)
            return false;
        return tKeyPressed[intKeyRemap] > 0 && tKeyReleased[intKeyRemap] < tKeyPressed[intKeyRemap] && (!usageSafe || !keysUsed[intKeyRemap]);
    }
    /// <summary>
    /// Pressed in this frame; the Blocked check happens inside GetKey.
    /// </summary>
    public static bool GetKeyDown(GlfwKey key, bool usageSafe = true) {
        int intKeyRemap = (int)key;
        if (intKeyRemap < 0)
            return false;
        return GetKey(key, usageSafe) && tKeyPressed[intKeyRemap].IsNearly(nowMs);
    }
    /// <summary>
    /// Released in this frame; GetKey is called with usageSafe false so that a used flag cannot
    /// fake a release.
    /// </summary>
    public static bool GetKeyUp(GlfwKey key, bool usageSafe = true) {
        if (Blocked)
            return false;
        int intKeyRemap = (int)key;
        if (intKeyRemap < 0)
            return false;
        return !GetKey(key, false) && tKeyReleased[intKeyRemap].IsNearly(nowMs) && (!usageSafe || !keysUsed[intKeyRemap]);
    }
    /// <summary>
    /// A key release in this frame that came within clickIntervalMs of its press.
    /// </summary>
    public static bool GetKeyClicked(GlfwKey key, bool usageSafe = true) {
        int intKeyRemap = (int)key;
        if (intKeyRemap < 0)
            return false;
        return GetKeyUp(key, usageSafe) && nowMs <= tKeyPressed[intKeyRemap] + clickIntervalMs && (!usageSafe || !keysUsed[intKeyRemap]);
    }
    /// <summary>
    /// Pressed this frame, within dblClickIntervalMs of the previous release, and not already long
    /// pressed. A release at 1100 with a press frame at 1300 gives 1300 &lt;= 1400, so the result
    /// is true. Unlike mouse double clicks, the first press does not have to be a short click.
    /// </summary>
    public static bool GetKeyDblClicked(GlfwKey key, bool usageSafe = true) {
        int intKeyRemap = (int)key;
        if (intKeyRemap < 0)
            return false;
        return GetKeyDown(key, usageSafe) && nowMs <= tKeyReleased[intKeyRemap] + dblClickIntervalMs && !GetKeyLongPressed(key, usageSafe);
    }
    /// <summary>
    /// True while held, from the point NewFrame stamps a long press later than the current press.
    /// </summary>
    public static bool GetKeyLongPressed(GlfwKey key, bool usageSafe = true) {
        if (Blocked)
            return false;
        int intKeyRemap = (int)key;
        if (intKeyRemap < 0)
            return false;
        return tKeyLongPressed[intKeyRemap] > 0 && tKeyPressed[intKeyRemap] > 0
            && tKeyPressed[intKeyRemap] < tKeyLongPressed[intKeyRemap] //how long we've had it pressed for
            && tKeyReleased[intKeyRemap] < tKeyPressed[intKeyRemap] //same as GetKey
            && (!usageSafe || !keysUsed[intKeyRemap]);
    }

    /// <summary>
    /// Any and All apply one query to a span of inputs and stop at the first decisive result; Any
    /// returns false and All returns true for an empty span.
    /// </summary>
    public static class Any {
        public static bool GetMouseButton(ReadOnlySpan<int> buttons, bool usageSafe = true) {
            foreach (int button in buttons)
                if (Inputflow.GetMouseButton(button, usageSafe))
                    return true;
            return false;
        }
        public static bool GetMouseButtonDown(ReadOnlySpan<int> buttons, bool usageSafe = true) {
            foreach (int button in buttons)
                if (Inputflow.GetMouseButtonDown(button, usageSafe))
                    return true;
            return false;
        }
        /// <summary>
        /// Always queries with usageSafe true, since there is no parameter for it.
        /// </summary>
        public static bool GetMouseButtonUp(ReadOnlySpan<int> buttons) {
            foreach (int button in buttons)
                if (Inputflow.GetMouseButtonUp(button, true))
                    return true;
            return false;
        }
        public static bool GetMouseButtonClicked(ReadOnlySpan<int> buttons, bool usageSafe = true) {
            foreach (int button in buttons)
                if (Inputflow.GetMouseButtonClicked(button, usageSafe))
                    return true;
            return false;
        }
        public static bool GetMouseButtonDblClicked(ReadOnlySpan<int> buttons, bool usageSafe = true) {
            foreach (int button in buttons)
                if (Inputflow.GetMouseButtonDblClicked(button, usageSafe))
                    return true;
            return false;
        }
        public static bool GetMouseButtonLongPressed(ReadOnlySpan<int> buttons, bool usageSafe = true) {
            foreach (int button in buttons)
                if (Inputflow.GetMouseButtonLongPressed(button, usageSafe))
                    return true;
            return false;
        }

        public static bool GetKey(ReadOnlySpan<GlfwKey> keys, bool usageSafe = true) {
            foreach (GlfwKey key in keys)
                if (Inputflow.GetKey(key, usageSafe))
                    return true;
            return false;
        }
        public static bool GetKeyDown(ReadOnlySpan<GlfwKey> keys, bool usageSafe = true) {
            foreach (GlfwKey key in keys)
                if (Inputflow.GetKeyDown(key, usageSafe))
                    return true;
            return false;
        }
        public static bool GetKeyUp(ReadOnlySpan<GlfwKey> keys) {
            foreach (GlfwKey key in keys)
                if (Inputflow.GetKeyUp(key, true))
                    return true;
            return false;
        }
        public static bool GetKeyClicked(ReadOnlySpan<GlfwKey> keys, bool usageSafe = true) {
            foreach (GlfwKey key in keys)
                if (Inputflow.GetKeyClicked(key, usageSafe))
                    return true;
            return false;
        }
        public static bool GetKeyDblClicked(ReadOnlySpan<GlfwKey> keys, bool usageSafe = true) {
            foreach (GlfwKey key in keys)
                if (Inputflow.GetKeyDblClicked(key, usageSafe))
                    return true;
            return false;
        }
        public static bool GetKeyLongPressed(ReadOnlySpan<GlfwKey> keys, bool usageSafe = true) {
            foreach (GlfwKey key in keys)
                if (Inputflow.GetKeyLongPressed(key, usageSafe))
                    return true;
            return false;
        }
    }

    /// <summary>
    /// Every listed input must pass, so for Down or Up this means all of them changing in the same
    /// frame.
    /// </summary>
    public static class All {
        public static bool GetMouseButton(ReadOnlySpan<int> buttons, bool usageSafe = true) {
            foreach (int button in buttons)
                if (!Inputflow.GetMouseButton(button, usageSafe))
                    return false;
            return true;
        }
        public static bool GetMouseButtonDown(ReadOnlySpan<int> buttons, bool usageSafe = true) {
            foreach (int button in buttons)
                if (!Inputflow.GetMouseButtonDown(button, usageSafe))
                    return false;
            return true;
        }
        public static bool GetMouseButtonUp(ReadOnlySpan<int> buttons) {
            foreach (int button in buttons)
                if (!Inputflow.GetMouseButtonUp(button, true))
                    return false;
            return true;
        }
        public static bool GetMouseButtonClicked(ReadOnlySpan<int> buttons, bool usageSafe = true) {
            foreach (int button in buttons)
                if (!Inputflow.GetMouseButtonClicked(button, usageSafe))
                    return false;
            return true;
        }
        public static bool GetMouseButtonDblClicked(ReadOnlySpan<int> buttons, bool usageSafe = true) {
            foreach (int button in buttons)
                if (!Inputflow.GetMouseButtonDblClicked(button, usageSafe))
                    return false;
            return true;
        }
        public static bool GetMouseButtonLongPressed(ReadOnlySpan<int> buttons, bool usageSafe = true) {
            foreach (int button in buttons)
                if (!Inputflow.GetMouseButtonLongPressed(button, usageSafe))
                    return false;
            return true;
        }

        public static bool GetKey(ReadOnlySpan<GlfwKey> keys, bool usageSafe = true) {
            foreach (GlfwKey key in keys)
                if (!Inputflow.GetKey(key, usageSafe))
                    return false;
            return true;
        }
        public static bool GetKeyDown(ReadOnlySpan<GlfwKey> keys, bool usageSafe = true) {
            foreach (GlfwKey key in keys)
                if (!Inputflow.GetKeyDown(key, usageSafe))
                    return false;
            return true;
        }
        public static bool GetKeyUp(ReadOnlySpan<GlfwKey> keys) {
            foreach (GlfwKey key in keys)
                if (!Inputflow.GetKeyUp(key, true))
                    return false;
            return true;
        }
        public static bool GetKeyClicked(ReadOnlySpan<GlfwKey> keys, bool usageSafe = true) {
            foreach (GlfwKey key in keys)
                if (!Inputflow.GetKeyClicked(key, usageSafe))
                    return false;
            return true;
        }
        public static bool GetKeyDblClicked(ReadOnlySpan<GlfwKey> keys, bool usageSafe = true) {
            foreach (GlfwKey key in keys)
                if (!Inputflow.GetKeyDblClicked(key, usageSafe))
                    return false;
            return true;
        }
        public static bool GetKeyLongPressed(ReadOnlySpan<GlfwKey> keys, bool usageSafe = true) {
            foreach (GlfwKey key in keys)
                if (!Inputflow.GetKeyLongPressed(key, usageSafe))
                    return false;
            return true;
        }
    }
}
