/*
 * Holds allocation totals, an index and a buffer of six entries; its size of 60 is 12 plus six
 * 8-byte entries.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;
using Ellatix.ImGuiApi.Internal.InlineArrays;

[StructLayout(LayoutKind.Explicit, Size = 60)]
public struct ImGuiDebugAllocInfo
{
    [NativeTypeName("int")]
    [FieldOffset(0)]
    public int TotalAllocCount;

    [NativeTypeName("int")]
    [FieldOffset(4)]
    public int TotalFreeCount;

    [NativeTypeName("unsigned short")]
    [FieldOffset(8)]
    public short LastEntriesIdx;

    /// <summary>
    /// Offset 12 leaves bytes 10 and 11 as padding after the 16-bit index.
    /// </summary>
    [FieldOffset(12)]
    public ImGuiDebugAllocEntry_6 LastEntriesBuf;
}
