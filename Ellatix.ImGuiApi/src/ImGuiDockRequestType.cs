/*
 * Lists dock request kinds; None is zero, so a zeroed value means no request.
 */
namespace Ellatix.ImGuiApi;

public enum ImGuiDockRequestType
{
    None = 0,
    Dock,
    Undock,
    Split,
}
