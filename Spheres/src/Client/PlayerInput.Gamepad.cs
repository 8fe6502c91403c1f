using System;
using System.Collections.Generic;
using Ellatix.GlfwApi;
using Ellatix.Numerics;
using Spheres.Gameplay;

namespace Spheres.Client;

// The gamepad half: GLFW's gamepad mapping (the standard layout), read
// one pad at a time.
public static partial class PlayerInput {
    /// <summary>A stick pushed past this reads as a menu direction.</summary>
    private const float NavThreshold = 0.5f;

    /// <summary>
    /// One frame of a gamepad: the left stick moves, the right stick aims
    /// (degrees per second from AimTuning, through its curve), A jumps, the
    /// right trigger fires, the left trigger focuses, B and the bumpers block.
    /// START is reported as a pause on the frame it goes down.
    /// </summary>
    private static PlayerInputFrame ReadGamepad(int pad, float dt) {
        var f = new PlayerInputFrame();
        var state = new GlfwGamepadState();
        if (pad < 0 || !Glfw.GetGamepadState(pad, ref state)) {
            // A pad that went away must not come back with START already held.
            if (pad >= 0 && pad < padStartWasDown.Length) padStartWasDown[pad] = false;
            return f;
        }

        // GLFW's stick Y is positive downwards; forward is +Y here.
        var left = Deadzone(new float2(state.GetAxis(GlfwGamepadAxis.LeftX), -state.GetAxis(GlfwGamepadAxis.LeftY)));
        f.Move = left;

        var tuning = AimTuning.Current;
        var right = Curve(Deadzone(new float2(state.GetAxis(GlfwGamepadAxis.RightX), -state.GetAxis(GlfwGamepadAxis.RightY))),
            tuning.GamepadCurve);
        // Positive yaw looks left, positive pitch looks up, as with the arrow keys.
        f.TurnYaw = -right.X * tuning.GamepadYawSpeed * Deg * dt;
        f.TurnPitch = right.Y * tuning.GamepadPitchSpeed * Deg * dt * (tuning.InvertY ? -1f : 1f);

        if (state.IsButtonPressed(GlfwGamepadButton.A)) f.Buttons |= InputButtons.Jump;
        // Triggers rest at -1 and read +1 fully pulled.
        if (state.GetAxis(GlfwGamepadAxis.RightTrigger) > 0f) f.Buttons |= InputButtons.Fire;
        if (state.GetAxis(GlfwGamepadAxis.LeftTrigger) > 0f) f.Buttons |= InputButtons.Focus;
        if (state.IsButtonPressed(GlfwGamepadButton.B) || state.IsButtonPressed(GlfwGamepadButton.LeftBumper)
            || state.IsButtonPressed(GlfwGamepadButton.RightBumper))
            f.Buttons |= InputButtons.Block;

        bool start = state.IsButtonPressed(GlfwGamepadButton.Start);
        if (pad < padStartWasDown.Length) {
            f.PausePressed = start && !padStartWasDown[pad];
            padStartWasDown[pad] = start;
        }
        return f;
    }

    /// <summary>True while the button is held on the pad; false for -1 or a pad that isn't there.</summary>
    public static bool GamepadButton(int pad, GlfwGamepadButton button) {
        var state = new GlfwGamepadState();
        return pad >= 0 && Glfw.GetGamepadState(pad, ref state) && state.IsButtonPressed(button);
    }

    /// <summary>The pad's menu direction left/right: -1, 0 or +1, from the d-pad or the left stick.</summary>
    public static int GamepadNavX(int pad) =>
        GamepadNav(pad, GlfwGamepadButton.DpadLeft, GlfwGamepadButton.DpadRight, GlfwGamepadAxis.LeftX);

    /// <summary>The pad's menu direction up/down: -1 is up, +1 down, like W and S.</summary>
    public static int GamepadNavY(int pad) =>
        GamepadNav(pad, GlfwGamepadButton.DpadUp, GlfwGamepadButton.DpadDown, GlfwGamepadAxis.LeftY);

    private static int GamepadNav(int pad, GlfwGamepadButton negative, GlfwGamepadButton positive, GlfwGamepadAxis axis) {
        var state = new GlfwGamepadState();
        if (pad < 0 || !Glfw.GetGamepadState(pad, ref state)) return 0;
        int nav = 0;
        if (state.IsButtonPressed(negative)) nav--;
        if (state.IsButtonPressed(positive)) nav++;
        // The d-pad wins; the stick counts only when the d-pad is idle.
        if (nav == 0) {
            float v = state.GetAxis(axis);
            if (v <= -NavThreshold) nav = -1;
            else if (v >= NavThreshold) nav = 1;
        }
        return nav;
    }

    /// <summary>
    /// A line per gamepad GLFW knows, for the log and the debug panel; one
    /// line saying so when there is none.
    /// </summary>
    public static IEnumerable<string> DescribeJoysticks() {
        var lines = new List<string>();
        // GLFW numbers joysticks 0 to 15 (GLFW_JOYSTICK_LAST).
        for (int jid = 0; jid <= 15; jid++) {
            if (Glfw.JoystickIsGamepad(jid))
                lines.Add($"joystick {jid + 1}: gamepad '{Glfw.GetGamepadName(jid)}'");
        }
        if (lines.Count == 0)
            lines.Add("no gamepads connected");
        return lines;
    }
}
