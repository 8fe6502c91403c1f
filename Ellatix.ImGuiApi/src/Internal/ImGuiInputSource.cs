namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Backend and Type of input event
/// [Internal]
/// </summary>
public enum ImGuiInputSource
{
    None = 0,
    Mouse,          // Input is coming from an actual mouse.
    Keyboard,       // Input is coming from a keyboard.
    Gamepad,        // Input is coming from a gamepad.
    /// <summary>
    /// COUNT is a size sentinel for per-source arrays, not a real input source.
    /// </summary>
    COUNT
}
