/*
 * Names pointer input sources; COUNT follows Pen, so it equals 3.
 */
namespace Ellatix.ImGuiApi;

public enum ImGuiMouseSource
{
    Mouse = 0,
    TouchScreen,
    Pen,
    COUNT
}
