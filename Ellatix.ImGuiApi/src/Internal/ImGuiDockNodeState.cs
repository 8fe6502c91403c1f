/*
 * Four explicit states numbered 0 to 3, Unknown being 0.
 */
namespace Ellatix.ImGuiApi.Internal;

public enum ImGuiDockNodeState
{
    Unknown = 0,

    HostWindowHiddenBecauseSingleWindow = 1,

    HostWindowHiddenBecauseWindowsAreResizing = 2,

    HostWindowVisible = 3,
}
