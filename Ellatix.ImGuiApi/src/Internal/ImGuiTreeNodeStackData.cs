/*
 * Explicit 40-byte record: 4-byte ID, tree flags and item flags at bytes 0, 4 and 8, a 16-byte
 * NavRect at 12, and floats at 28 and 32.
 */
using System.Runtime.InteropServices;
using Ellatix.Core;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal;

[StructLayout(LayoutKind.Explicit, Size = sizeof(float) * 10)]
public struct ImGuiTreeNodeStackData
{
    [FieldOffset(0)] public ImGuiID ID;
    [FieldOffset(4)] public ImGuiTreeNodeFlags TreeFlags;
    [FieldOffset(8)] public ImGuiItemFlags ItemFlags;
    [FieldOffset(12)] public floatRect NavRect;
    [FieldOffset(12 + (sizeof(float) * 4))] public float DrawLinesX1;    // Used for tree hierarchy outlines.
    [FieldOffset(12 + (sizeof(float) * 5))] public float DrawLinesToNodesY2; // Used for tree hierarchy outlines.
    /// <summary>
    /// Offset 12 + 24 = 36; bytes 38 and 39 are padding up to the 40-byte size.
    /// </summary>
    [FieldOffset(12 + (sizeof(float) * 6))] public short DrawLinesTableColumn;
}
