using System;
using System.Collections.Generic;
using System.Linq;
using Ellatix.GlfwApi;
using Ellatix.Numerics;
using Valdetor;
using Spheres.Gameplay;
using Spheres.Session;

namespace Spheres.Client;

/// <summary>
/// Static device reader. One call per device per render frame, raw state
/// (button held / key down) polled through Inputflow - whether a press means
/// "move" or "select" depends on dt and on context the caller knows.
///
/// Card picks are relative *edges*, number keys are direct picks. NavX/NavY
/// are -1/0/+1 for this frame only. Confirm is the edge of the device's
/// confirm button.
///
/// Cursor capture lives only in PlayerInput.MouseCaptured: the mouse read
/// honours it. There is no game-state knowledge in this class.
/// </summary>
public static partial class PlayerInput {
    /// <summary>Stick magnitudes under this read as zero (cheap controller
    /// drift filter).</summary>
    public const float StickDeadzone = 0.2f;

    /// <summary>When true the mouse drives aim and its buttons fire (left),
    /// focus (right) and block (middle).</summary>
    public static bool MouseCaptured;

    /// <summary>
    /// Degrees to radians; every aim rate below is in degrees until multiplied by this.
    /// </summary>
    private const float Deg = 0.017453292f;

    /// <summary>
    /// The connected gamepad behind a device, or -1 for the keyboard devices.
    /// In GLFW's joystick index space.
    /// </summary>
    public static int GamepadIndex(InputDevice device) => device switch {
        InputDevice.Gamepad1 => 0,
        InputDevice.Gamepad2 => 1,
        InputDevice.Gamepad3 => 2,
        InputDevice.Gamepad4 => 3,
        _ => -1,
    };

    /// <summary>
    /// True if the device can be read right now: keyboards always, a gamepad
    /// only while GLFW reports it connected.
    /// </summary>
    public static bool IsConnected(InputDevice device) {
        int pad = GamepadIndex(device);
        // Keyboard devices return -1 and are reported connected without asking GLFW.
        return pad < 0 || Glfw.JoystickIsGamepad(pad);
    }

    /// <summary>The picker's readable name for a device.</summary>
    public static string DisplayName(InputDevice device) => device switch {
        InputDevice.KeyboardMouse => "Keyboard & mouse",
        InputDevice.KeyboardArrows => "Keyboard (arrows)",
        _ => IsConnected(device)
            ? $"Gamepad {GamepadIndex(device) + 1}: {Glfw.GetGamepadName(GamepadIndex(device))}"
            : $"Gamepad {GamepadIndex(device) + 1} (not connected)",
    };

    /// <summary>
    /// The device whose press should JOIN a match, or null: the first device
    /// not already in <paramref name="taken"/> whose join button is down.
    /// Arrow keys join with right control, gamepads with A. KeyboardMouse
    /// never joins.
    /// </summary>
    public static InputDevice? DetectJoinPress(IEnumerable<InputDevice> taken) {
        // Copied into a set once so each membership check below does not re-walk the caller's
        // sequence.
        var busy = taken.ToHashSet();
        // Arrow keys are checked before the gamepads, so on a frame where both press, the keyboard
        // joins first and one call returns at most one device.
        if (!busy.Contains(InputDevice.KeyboardArrows) && Held(GlfwKey.RightControl))
            return InputDevice.KeyboardArrows;
        foreach (var device in new[] {
                     InputDevice.Gamepad1, InputDevice.Gamepad2,
                     InputDevice.Gamepad3, InputDevice.Gamepad4,
                 }) {
            // A is read as held, not as an edge; a caller that does not add the returned device to
            // taken will see the same device again next frame.
            if (!busy.Contains(device) && GamepadButton(GamepadIndex(device), GlfwGamepadButton.A))
                return device;
        }
        return null;
    }

    /// <summary>
    /// One frame's state for a device. dt is the render frame time in seconds
    /// (keyboard aim turn rate is per-second, not per-frame). The card-choice
    /// edges are filled in against the device's previous frame.
    /// </summary>
    public static PlayerInputFrame Read(InputDevice device, float dt) {
        var f = device switch {
            InputDevice.KeyboardMouse => ReadKeyboardMouse(),
            InputDevice.KeyboardArrows => ReadKeyboardArrows(dt),
            _ => ReadGamepad(GamepadIndex(device), dt),
        };
        ReadCardChoice(device, ref f);
        return f;
    }

    private static void ReadCardChoice(InputDevice device, ref PlayerInputFrame f) {
        int navX = 0, navY = 0;
        bool button;
        switch (device) {
            case InputDevice.KeyboardMouse:
                if (Held(GlfwKey.A)) navX--;
                if (Held(GlfwKey.D)) navX++;
                if (Held(GlfwKey.W)) navY--;
                if (Held(GlfwKey.S)) navY++;
                // Space and Enter confirm here while Space also jumps in ReadKeyboardMouse; both
                // readings come from the same poll.
                button = Held(GlfwKey.Space) || Held(GlfwKey.Enter);
                // Number keys jump straight to a pick.
                for (int k = 0; k < NumberKeys.Length; k++)
                    if (Inputflow.GetKeyDown(NumberKeys[k], true))
                        f.DirectPick = k + 1;
                break;
            case InputDevice.KeyboardArrows:
                if (Held(GlfwKey.Left)) navX--;
                if (Held(GlfwKey.Right)) navX++;
                if (Held(GlfwKey.Up)) navY--;
                if (Held(GlfwKey.Down)) navY++;
                // Right control is confirm here and also fire in ReadKeyboardArrows, and
                // DetectJoinPress uses it to join.
                button = Held(GlfwKey.RightControl);
                break;
            default: {
                // Any device not matched above is treated as a gamepad.
                int pad = GamepadIndex(device);
                navX = GamepadNavX(pad);
                navY = GamepadNavY(pad);
                button = GamepadButton(pad, GlfwGamepadButton.A);
                break;
            }
        }

        // Relative edges: a direction or the confirm counts only on the frame
        // it changes.
        var prev = lastChoice.GetValueOrDefault(device);
        // Holding a direction yields it only on the first frame; releasing to 0 reports 0, so a
        // re-press is needed to step again. Both axes changing on one frame report both.
        f.NavX = navX != prev.navX ? navX : 0;
        f.NavY = navY != prev.navY ? navY : 0;
        f.Confirm = button && !prev.button;
        // Stored after the edges are computed so the next frame compares against this one; a
        // device read twice per frame would lose its edge on the second read.
        lastChoice[device] = (navX, navY, button);
    }

    // Top-row digits 1-9, the direct picks.
    private static readonly GlfwKey[] NumberKeys = [
        GlfwKey.Num1, GlfwKey.Num2, GlfwKey.Num3, GlfwKey.Num4, GlfwKey.Num5, GlfwKey.Num6,
        GlfwKey.Num7, GlfwKey.Num8, GlfwKey.Num9,
    ];

    // Per-gamepad START state from the last poll.
    private static readonly bool[] padStartWasDown = new bool[4];

    // Per-device previous-frame state for the edge logic.
    private static readonly Dictionary<InputDevice, (int navX, int navY, bool button)> lastChoice = new();

    /// <summary>True while the key is reported pressed.</summary>
    private static bool Held(GlfwKey key) =>
        Inputflow.GetKeyAction(key) == GlfwKeyAction.Press;

    // --- mappings ----------------------------------------------------------

    private static PlayerInputFrame ReadKeyboardMouse() {
        var f = new PlayerInputFrame();

        if (Held(GlfwKey.W)) f.Move.Y += 1;
        if (Held(GlfwKey.S)) f.Move.Y -= 1;
        if (Held(GlfwKey.D)) f.Move.X += 1;
        if (Held(GlfwKey.A)) f.Move.X -= 1;

        // Aim is the mouse's: delta since last poll, sensitivity and Y
        // inversion. The left button fires, the right focuses, the middle
        // blocks. While the cursor is free these stay out of the frame.
        if (MouseCaptured) {
            var tuning = AimTuning.Current;
            var delta = Inputflow.GetMouseDelta();
            // Mouse delta is in pixels, so this turn is per-poll rather than scaled by dt, unlike
            // the arrow keys. Moving right gives negative yaw, since positive yaw looks left.
            f.TurnYaw = -(float)delta.X * tuning.MouseSensitivity * Deg;
            // Pitch applies the same negation, then InvertY flips it back.
            f.TurnPitch = -(float)delta.Y * tuning.MouseSensitivity * Deg
                        * (tuning.InvertY ? -1f : 1f);
            f.FromMouse = true;
            if (Inputflow.GetMouseButton(GlfwMouseButton.Left, true)) f.Buttons |= InputButtons.Fire;
            if (Inputflow.GetMouseButton(GlfwMouseButton.Right, true)) f.Buttons |= InputButtons.Focus;
            if (Inputflow.GetMouseButton(GlfwMouseButton.Middle, true)) f.Buttons |= InputButtons.Block;
        }

        // Keys jump/block regardless, so the menus stay keyboard-drivable.
        if (Held(GlfwKey.Space)) f.Buttons |= InputButtons.Jump;
        if (Held(GlfwKey.E) || Held(GlfwKey.F) || Held(GlfwKey.LeftShift))
            f.Buttons |= InputButtons.Block;
        return f;
    }

    private static PlayerInputFrame ReadKeyboardArrows(float dt) {
        var f = new PlayerInputFrame();

        // Up/down are forward/backward, left/right turn, page up/down pitch,
        // with the look invert flipping pitch here too. Positive yaw looks
        // left. Period focuses, right shift jumps, right control fires, and
        // comma / right alt / apostrophe block.
        if (Held(GlfwKey.Up)) f.Move.Y += 1;
        if (Held(GlfwKey.Down)) f.Move.Y -= 1;

        var tuning = AimTuning.Current;
        float invert = tuning.InvertY ? -1f : 1f;
        // Keyboard rates are degrees per second: at 90 deg/s and dt 0.016 this adds about 0.025
        // radians.
        if (Held(GlfwKey.Left)) f.TurnYaw += tuning.ArrowYawSpeed * Deg * dt;
        if (Held(GlfwKey.Right)) f.TurnYaw -= tuning.ArrowYawSpeed * Deg * dt;
        // The invert factor applies only to pitch; yaw is never inverted.
        if (Held(GlfwKey.PageUp)) f.TurnPitch += tuning.ArrowPitchSpeed * Deg * dt * invert;
        if (Held(GlfwKey.PageDown)) f.TurnPitch -= tuning.ArrowPitchSpeed * Deg * dt * invert;

        if (Held(GlfwKey.Period)) f.Buttons |= InputButtons.Focus;
        if (Held(GlfwKey.RightShift)) f.Buttons |= InputButtons.Jump;
        if (Held(GlfwKey.RightControl)) f.Buttons |= InputButtons.Fire;
        if (Held(GlfwKey.Comma) || Held(GlfwKey.RightAlt)
            || Held(GlfwKey.Apostrophe))
            f.Buttons |= InputButtons.Block;

        return f;
    }

    /// <summary>
    /// Stick response curve: the direction is kept and the magnitude raised
    /// to <paramref name="power"/> (floored at 0.1); 1.0 is linear.
    /// </summary>
    private static float2 Curve(float2 v, float power) {
        float length = v.Length();
        if (length <= 0f) return v;
        // Direction v/length keeps its sign while only the magnitude is curved; a length of 0.5 at
        // power 2 becomes 0.25. A negative or zero power would invert or flatten the response,
        // hence the floor at 0.1.
        return v / length * MathF.Pow(length, MathF.Max(0.1f, power));
    }

    private static float2 Deadzone(float2 v) {
        float length = v.Length();
        if (length < StickDeadzone) return float2.Zero;
        // Rescale so the response starts at 0 right at the deadzone edge.
        float scaled = MathF.Min(1f, (length - StickDeadzone) / (1f - StickDeadzone));
        return v / length * scaled;
    }
}
