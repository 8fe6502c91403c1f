using Ellatix.Strings;
using Ellatix.Numerics;
namespace Ellatix.ImGuiApi;

public abstract unsafe partial class ImGui
{
    /// <summary>
    /// Disable all user interactions and dim items visuals (applying style.DisabledAlpha over current colors).<para />
    /// BeginDisabled(false)/EndDisabled() essentially does nothing but is provided to facilitate use of boolean
    /// expressions. if you can avoid calling BeginDisabled(False)/EndDisabled() best to avoid it.<para />
    /// PLEASE read 'Demo->Configuration->Disable all user inputs' source code for comments and details about this
    /// function.<para />
    /// </summary>
    public static void BeginDisabled(bool disabled = true) => PInvoke.BeginDisabled(disabled);

    /// <summary>
    /// Must balance each BeginDisabled call, including BeginDisabled(false).
    /// </summary>
    public static void EndDisabled() => PInvoke.EndDisabled();

    /// <summary>
    /// Mouse hovering is affected by ImGui::PushClipRect() calls, unlike direct calls to ImDrawList::PushClipRect() which
    /// are render only.
    /// </summary>
    public static void PushClipRect(in float2 clipRectMin, in float2 clipRectMax, bool intersectWithCurrentClipRect)
    {
        fixed (float2* pclipRectMax = &clipRectMax)
        fixed (float2* pclipRectMin = &clipRectMin)
        {
            PInvoke.PushClipRect(pclipRectMin, pclipRectMax, intersectWithCurrentClipRect);
        }
    }

    /// <summary>
    /// Pop the clip rectangle pushed by PushClipRect().
    /// </summary>
    public static void PopClipRect() => PInvoke.PopClipRect();

    /// <summary>
    /// Make last item the default focused item of a newly appearing window.
    /// </summary>
    public static void SetItemDefaultFocus()
    {
        PInvoke.SetItemDefaultFocus();
    }

    /// <summary>
    /// Focus keyboard on the next widget.
    /// </summary>
    public static void SetKeyboardFocusHere(int offset = 0)
    {
        PInvoke.SetKeyboardFocusHere(offset);
    }

    /// <summary>
    /// Alter visibility of keyboard/gamepad cursor. by default: show when using an arrow key, hide when clicking with
    /// mouse.
    /// </summary>
    public static void SetNavCursorVisible(bool visible)
    {
        PInvoke.SetNavCursorVisible(visible);
    }

    /// <summary>
    /// Allow next item to be overlapped by a subsequent item. Useful with invisible buttons, selectable, treenode covering
    /// an area where subsequent items may need to be added.<para />
    /// Note that both Selectable() and TreeNode() have dedicated flags doing this.
    /// </summary>
    public static void SetNextItemAllowOverlap()
    {
        PInvoke.SetNextItemAllowOverlap();
    }

    /// <summary>
    /// Is the last item hovered? (and usable, aka not blocked by a popup, etc.). See ImGuiHoveredFlags for more options.
    /// </summary>
    public static bool IsItemHovered(ImGuiHoveredFlags flags = ImGuiHoveredFlags.None)
    {
        return PInvoke.IsItemHovered(flags);
    }

    /// <summary>
    /// Is the last item active?
    /// </summary>
    public static bool IsItemActive() => PInvoke.IsItemActive();

    /// <summary>
    /// Is the last item focused for keyboard/gamepad navigation?
    /// </summary>
    public static bool IsItemFocused() => PInvoke.IsItemFocused();

    /// <summary>
    /// Is the last item hovered and mouse clicked on? (**)  == IsMouseClicked(mouse_button) && IsItemHovered()
    /// </summary>
    /// <remarks>
    /// Important. (**) this is not equivalent to the behavior of e.g. Button(). Read comments in function definition.
    /// </remarks>
    public static bool IsItemClicked(ImGuiMouseButton mouseButton = ImGuiMouseButton.Left) => PInvoke.IsItemClicked(mouseButton);
    public static bool IsItemClicked(int mouseButton) => IsItemClicked((ImGuiMouseButton)mouseButton);

    /// <summary>
    /// Is the last item visible? (aka not out of sight due to clipping/scrolling.)
    /// </summary>
    public static bool IsItemVisible() => PInvoke.IsItemVisible();

    /// <summary>
    /// Did the last item modify its underlying value this frame? or was pressed? This is generally the same as the "bool"
    /// return value of many widgets.
    /// </summary>
    public static bool IsItemEdited() => PInvoke.IsItemEdited();

    /// <summary>
    /// Was the last item just made active (item was previously inactive).
    /// </summary>
    public static bool IsItemActivated() => PInvoke.IsItemActivated();

    /// <summary>
    /// Was the last item just made inactive (item was previously active). Useful for Undo/Redo patterns with widgets that
    /// require continuous editing.
    /// </summary>
    public static bool IsItemDeactivated() => PInvoke.IsItemDeactivated();

    /// <summary>
    /// Was the last item just made inactive and made a value change when it was active? (e.g. Slider/Drag moved).<para />
    /// Useful for Undo/Redo patterns with widgets that require continuous editing. Note that you may get false positives
    /// (some widgets such as Combo()/ListBox()/Selectable() will return true even when clicking an already selected
    /// item).
    /// </summary>
    public static bool IsItemDeactivatedAfterEdit() => PInvoke.IsItemDeactivatedAfterEdit();

    /// <summary>
    /// Was the last item open state toggled? set by TreeNode().
    /// </summary>
    public static bool IsItemToggledOpen() => PInvoke.IsItemToggledOpen();

    /// <summary>
    /// Is any item hovered?
    /// </summary>
    public static bool IsAnyItemHovered() => PInvoke.IsAnyItemHovered();

    /// <summary>
    /// Is any item active?
    /// </summary>
    public static bool IsAnyItemActive() => PInvoke.IsAnyItemActive();

    /// <summary>
    /// Is any item focused?
    /// </summary>
    public static bool IsAnyItemFocused() => PInvoke.IsAnyItemFocused();

    /// <summary>
    /// Get ID of last item (~~ often same ImGui::GetID(label) beforehand)
    /// </summary>
    public static ImGuiID GetItemID() => PInvoke.GetItemID();

    /// <summary>
    /// Get upper-left bounding rectangle of the last item (screen space)
    /// </summary>
    public static float2 GetItemRectMin() => PInvoke.GetItemRectMin();

    /// <summary>
    /// Get lower-right bounding rectangle of the last item (screen space)
    /// </summary>
    public static float2 GetItemRectMax() => PInvoke.GetItemRectMax();

    /// <summary>
    /// Get size of last item
    /// </summary>
    public static float2 GetItemRectSize() => PInvoke.GetItemRectSize();

    /// <summary>
    /// Currently represents the Platform Window created by the application which is hosting our Dear ImGui windows.
    /// </summary>
    public static ImGuiViewportPtr GetMainViewport() => PInvoke.GetMainViewport();

    /// <summary>
    /// Get the background draw list for the given viewport, drawn behind all windows.
    /// </summary>
    public static ImDrawListPtr GetBackgroundDrawList(ImGuiViewportPtr viewport = default)
    {
        return PInvoke.GetBackgroundDrawList(viewport);
    }

    /// <summary>
    /// Get the foreground draw list for the given viewport, drawn over all windows.
    /// </summary>
    public static ImDrawListPtr GetForegroundDrawList(ImGuiViewportPtr viewport = default)
    {
        return PInvoke.GetForegroundDrawList(viewport);
    }

    /// <summary>
    /// Test if rectangle (of given size, starting from cursor position) is visible / not clipped.
    /// </summary>
    public static bool IsRectVisible(in float2 size)
    {
        fixed (float2* psize = &size)
        {
            return PInvoke.IsRectVisible_0(psize);
        }
    }

    /// <summary>Test if rectangle (in screen space) is visible / not clipped.
    /// to perform coarse clipping on user's side.
    /// </summary>
    public static bool IsRectVisible(in float2 rectMin, in float2 rectMax)
    {
        fixed (float2* prectMax = &rectMax)
        fixed (float2* prectMin = &rectMin)
        {
            return PInvoke.IsRectVisible_1(prectMin, prectMax);
        }
    }

    /// <summary>
    /// Get global imgui time. incremented by io.DeltaTime every frame.
    /// </summary>
    public static double GetTime() => PInvoke.GetTime();

    /// <summary>
    /// Get global imgui frame count. incremented by 1 every frame.
    /// </summary>
    public static int GetFrameCount() => PInvoke.GetFrameCount();

    /// <summary>
    /// You may use this when creating your own ImDrawList
    /// instances so they can share settings with the ones imgui creates.
    /// </summary>
    public static ImDrawListSharedDataPtr GetDrawListSharedData() => PInvoke.GetDrawListSharedData();

    /// <summary>
    /// Returns a span over a native null-terminated string, which is not copied.
    /// </summary>
    public static ImString GetStyleColorName(ImGuiCol idx)
    {
        return Utf8.GetNullTerminatedSpan(PInvoke.GetStyleColorName(idx));
    }

    /// <summary>
    /// Set state storage to a custom ImGuiStorage area.
    /// </summary>
    public static void SetStateStorage(ImGuiStoragePtr storage)
    {
        PInvoke.SetStateStorage(storage);
    }

    /// <summary>
    /// Get state storage for a window.<para />
    /// Consider using your own ImGuiStorage object + SetStateStorage() in BeginChild() to create custom states, in order
    /// to bypass this lookup.
    /// </summary>
    public static ImGuiStoragePtr GetStateStorage() => PInvoke.GetStateStorage();

    /// <summary>
    /// Calculate the size a text string will take when rendered.
    /// </summary>
    public static float2 CalcTextSize(
        ImString text,
        bool hideTextAfterDoubleHash = false,
        float wrapWidth = -1f)
    {
        fixed (byte* pText = text)
        {
            return PInvoke.CalcTextSize(pText, pText + text.Length, hideTextAfterDoubleHash, wrapWidth);
        }
    }

    /// <summary>
    /// Packed colour to RGBA floats; the conversion is done by the native side.
    /// </summary>
    public static float4 ColorConvertU32ToFloat4(uint @in) => PInvoke.ColorConvertU32ToFloat4(@in);

    public static uint ColorConvertFloat4ToU32(in float4 @in)
    {
        fixed (float4* pin = &@in)
        {
            return PInvoke.ColorConvertFloat4ToU32(pin);
        }
    }

    /// <summary>
    /// The out parameters are pinned and written by the native side; C# requires out variables to
    /// be assigned, and this holds only because the native call writes them.
    /// </summary>
    public static void ColorConvertRGBtoHSV(float r, float g, float b, out float outH, out float outS, out float outV)
    {
        fixed (float* poutH = &outH)
        fixed (float* poutS = &outS)
        fixed (float* poutV = &outV)
        {
            PInvoke.ColorConvertRGBtoHSV(r, g, b, poutH, poutS, poutV);
        }
    }

    /// <summary>
    /// Mirror of ColorConvertRGBtoHSV, with the same contract for the pinned out parameters.
    /// </summary>
    public static void ColorConvertHSVtoRGB(float h, float s, float v, out float outR, out float outG, out float outB)
    {
        fixed (float* poutR = &outR)
        fixed (float* poutG = &outG)
        fixed (float* poutB = &outB)
        {
            PInvoke.ColorConvertHSVtoRGB(h, s, v, poutR, poutG, poutB);
        }
    }

    /// <summary>
    /// Is key being held.
    /// </summary>
    public static bool IsKeyDown(ImGuiKey key) => PInvoke.IsKeyDown(key);

    /// <summary>
    /// Was key pressed (went from !Down to Down)? if repeat=true, uses io.KeyRepeatDelay / KeyRepeatRate.
    /// </summary>
    public static bool IsKeyPressed(ImGuiKey key, bool repeat = true) => PInvoke.IsKeyPressed(key, repeat);

    /// <summary>
    /// Was key released (went from Down to !Down)?
    /// </summary>
    public static bool IsKeyReleased(ImGuiKey key) => PInvoke.IsKeyReleased(key);

    /// <summary>
    /// Was key chord (mods + key) pressed, e.g. you can pass 'ImGuiMod_Ctrl | ImGuiKey_S' as a key-chord.<para />
    /// This doesn't do any routing or focus check, please consider using Shortcut() function instead.
    /// </summary>
    public static bool IsKeyChordPressed(ImGuiKeyChord keyChord) => PInvoke.IsKeyChordPressed(keyChord);

    /// <summary>
    /// Returns how many repeat presses fall in this frame for the given delay and rate.
    /// </summary>
    public static int GetKeyPressedAmount(ImGuiKey key, float repeatDelay, float rate)
        => PInvoke.GetKeyPressedAmount(key, repeatDelay, rate);

    /// <summary>
    /// The name span points into native memory and is not copied.
    /// </summary>
    public static ImString GetKeyName(ImGuiKey key)
    {
        return Utf8.GetNullTerminatedSpan(PInvoke.GetKeyName(key));
    }

    /// <summary>
    /// Override io.WantCaptureKeyboard flag next frame (said flag is left for your application to handle, typically when
    /// true it instructs your app to ignore inputs). e.g. force capture keyboard when your widget is being hovered.<para />
    /// This is equivalent to setting "io.WantCaptureKeyboard = want_capture_keyboard"; after the next NewFrame() call.
    /// </summary>
    public static void SetNextFrameWantCaptureKeyboard(bool wantCaptureKeyboard)
    {
        PInvoke.SetNextFrameWantCaptureKeyboard(wantCaptureKeyboard);
    }

    /// <summary>
    /// SHORTCUT ROUTING
    /// </summary>
    /// <remarks>
    /// Supported flags: ImGuiInputFlags_Repeat, ImGuiInputFlags_RouteOverFocused, ImGuiInputFlags_RouteOverActive,
    /// ImGuiInputFlags_RouteUnlessBgFocused, ImGuiInputFlags_RouteFromRootWindow, ImGuiInputFlags_RouteAlways
    /// </remarks>
    public static bool Shortcut(ImGuiKeyChord keyChord, ImGuiInputFlags flags = ImGuiInputFlags.None)
    {
        return PInvoke.Shortcut(keyChord, flags);
    }

    /// <summary>
    /// Currently only supports ImGuiInputFlags_RouteFocused and ImGuiInputFlags_RouteOverActive (defaults to
    /// ImGuiInputFlags_RouteFocused).
    /// </summary>
    public static void SetNextItemShortcut(ImGuiKeyChord keyChord, ImGuiInputFlags flags = ImGuiInputFlags.None)
    {
        PInvoke.SetNextItemShortcut(keyChord, flags);
    }

    /// <summary>
    /// Set the owner of the given key to the last item.
    /// </summary>
    public static void SetItemKeyOwner(ImGuiKey key) => PInvoke.SetItemKeyOwner(key);

    /// <summary>
    /// Is mouse button held?
    /// </summary>
    public static bool IsMouseDown(ImGuiMouseButton button) => PInvoke.IsMouseDown(button);

    /// <summary>
    /// Did mouse button clicked? (went from !Down to Down). same as GetMouseClickedCount() == 1.
    /// </summary>
    public static bool IsMouseClicked(ImGuiMouseButton button, bool repeat = false) => PInvoke.IsMouseClicked(button, repeat);

    /// <summary>
    /// Did mouse button released? (went from Down to !Down).
    /// </summary>
    public static bool IsMouseReleased(ImGuiMouseButton button) => PInvoke.IsMouseReleased(button);

    /// <summary>
    /// Did mouse button double-clicked? Same as GetMouseClickedCount() == 2. (note that a double-click will also report
    /// IsMouseClicked() == true).
    /// </summary>
    public static bool IsMouseDoubleClicked(ImGuiMouseButton button) => PInvoke.IsMouseDoubleClicked(button);

    /// <summary>
    /// Was the mouse button released, reported after the given delay?
    /// </summary>
    public static bool IsMouseReleasedWithDelay(ImGuiMouseButton button, float delay) => PInvoke.IsMouseReleasedWithDelay(button, delay);

    /// <summary>
    /// Return the number of successive mouse-clicks at the time where a click happen (otherwise 0).
    /// </summary>
    public static int GetMouseClickedCount(ImGuiMouseButton button) => PInvoke.GetMouseClickedCount(button);

    /// <summary>
    /// Is mouse hovering given bounding rect? (screen space).<para />
    /// Clipped by current clipping settings, but disregarding of other consideration of focus/window ordering/popup-block.
    /// </summary>
    public static bool IsMouseHoveringRect(in float2 rMin, in float2 rMax, bool clip = true)
    {
        fixed (float2* prMax = &rMax)
        fixed (float2* prMin = &rMin)
        {
            return PInvoke.IsMouseHoveringRect(prMin, prMax, clip);
        }
    }

    /// <summary>
    /// Is given position valid for user hovering?
    /// </summary>
    public static bool IsMousePosValid(in float2? mousePos = null)
    {
        if (mousePos is {} _mousePos)
        {
            return PInvoke.IsMousePosValid(&_mousePos);
        }

        return PInvoke.IsMousePosValid(null);
    }

    /// <summary>
    /// Is any mouse button held?
    /// Warning: This is designed for UI and interactivity so you can e.g. test if a click is available.
    /// Warning: This CANNOT be used to check for continuous global shortcut: dragging outside of windows will make it
    /// return false.
    /// </summary>
    public static bool IsAnyMouseDown() => PInvoke.IsAnyMouseDown();
}
