namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Storage for navigation layers
/// [Internal]
/// </summary>
public enum ImGuiNavLayer
{
    Main = 0,   // Main scrolling layer
    Menu = 1,   // Menu layer (access with Alt)
    /// <summary>
    /// COUNT sizes per-layer arrays, so Main and Menu must stay 0 and 1.
    /// </summary>
    COUNT
}
