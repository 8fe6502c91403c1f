/*
 * Lays out dock drop preview state in a fixed 312-byte block: an embedded dock node, drop flags,
 * the split target and five preview rectangles, all at native offsets.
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

[StructLayout(LayoutKind.Explicit, Size = 312)]
public unsafe struct ImGuiDockPreviewData
{
    /// <summary>
    /// Stored by value rather than by pointer, so its size must fit in the 208 bytes before
    /// IsDropAllowed.
    /// </summary>
    [FieldOffset(0)] public ImGuiDockNode FutureNode;
    [FieldOffset(208)] public Bool8 IsDropAllowed;
    [FieldOffset(209)] public Bool8 IsCenterAvailable;
    [FieldOffset(210)] public Bool8 IsSidesAvailable;
    [FieldOffset(211)] public Bool8 IsSplitDirExplicit;
    [FieldOffset(216)] public Ptr<ImGuiDockNode> SplitNode;
    [FieldOffset(224)] public ImGuiDir SplitDir;
    [FieldOffset(228)] public float SplitRatio;
    [FieldOffset(232)] public ImGuiDockPreviewData_DockRectsDraw DropRectsDraw;
}

[InlineArray(5)] public struct ImGuiDockPreviewData_DockRectsDraw
{
    public floatRect Value;
}
