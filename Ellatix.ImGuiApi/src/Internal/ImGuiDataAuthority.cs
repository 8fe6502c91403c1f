/*
 * Names three sources, Auto, DockNode and Window, numbered 0, 1 and 2.
 */
namespace Ellatix.ImGuiApi.Internal;

public enum ImGuiDataAuthority
{
    Auto = 0,

    DockNode = 1,

    Window = 2,
}
