using System.Runtime.InteropServices;
using Ellatix.Core;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Persisted window settings, 36 bytes (9 ints). Bytes 34 and 35 are padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(int) * 9)]
public struct ImGuiWindowSettings
{
    [FieldOffset(0)] public ImGuiID ID;
    /// <summary>
    /// Packed as 16-bit values, so coordinates outside -32768 to 32767 cannot be stored.
    /// </summary>
    [FieldOffset(4)] public short2 Pos; // NB: Settings position are stored RELATIVE to the viewport! Whereas runtime ones are absolute positions.
    [FieldOffset(8)] public short2 Size;
    [FieldOffset(12)] public short2 ViewportPos;
    [FieldOffset(16)] public ImGuiID ViewportId;
    /// <summary>
    /// 0 means no dock node.
    /// </summary>
    [FieldOffset(20)] public ImGuiID DockId;                 // ID of last known DockNode (even if the DockNode is invisible because it has only 1 active window), or 0 if none.
    [FieldOffset(24)] public ImGuiID ClassId;                // ID of window class if specified
    [FieldOffset(28)] public short DockOrder;                      // Order of the last time the window was visible within its DockNode. This is used to restore DockNodeWindows[] arrays. Sorting is used to recover DockNode::TabBar ordering
    [FieldOffset(30)] public Bool8 Collapsed;
    [FieldOffset(31)] public Bool8 IsChild;
    /// <summary>
    /// Set on entries loaded from .ini data so they can be merged into a running context.
    /// </summary>
    [FieldOffset(32)] public Bool8 WantApply;      // Set when loaded from .ini data (to enable merging/loading .ini data into an already running context)
    [FieldOffset(33)] public Bool8 WantDelete;     // Set to invalidate/delete the settings entry
}
