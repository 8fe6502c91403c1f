/*
 * Mirrors a 36-byte native dock node record at fixed byte offsets, so it can be shared by pointer;
 * every offset must match the native layout.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;

using Ellatix.Pointers;
using Ellatix.Numerics;
using Ellatix.ImGuiApi.Internal;
using Ellatix.ImGuiApi.InlineArrays;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 36)]
public unsafe struct ImGuiDockNodeSettings
{
    [FieldOffset(0)] public ImGuiID ID;
    [FieldOffset(4)] public ImGuiID ParentNodeId;
    [FieldOffset(8)] public ImGuiID ParentWindowId;
    [FieldOffset(12)] public ImGuiID SelectedTabId;
    [FieldOffset(16)] public sbyte SplitAxis;
    [FieldOffset(17)] public byte Depth;
    /// <summary>
    /// Bytes 18 and 19 are padding, so Flags starts at offset 20.
    /// </summary>
    [FieldOffset(20)] public ImGuiDockNodeFlags Flags;
    /// <summary>
    /// Positions and sizes are packed as pairs of 16-bit values.
    /// </summary>
    [FieldOffset(24)] public short2 Pos;
    [FieldOffset(28)] public short2 Size;
    [FieldOffset(32)] public short2 SizeRef;
}
