/*
 * Explicit 32-byte layout: the 4-byte flags word, then the slice type and the address, then 10
 * one-byte fields from offset 12 to 21, then a ushort at 22 that aligns the pointer at 24.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct StdVideoEncodeH265SliceSegmentHeader
{
    [FieldOffset(0)] public StdVideoEncodeH265SliceSegmentHeaderFlags Flags;
    [FieldOffset(4)] public StdVideoH265SliceType SliceType;
    [FieldOffset(8)] public int SliceSegmentAddress;
    [FieldOffset(12)] public byte CollocatedRefIdx;
    [FieldOffset(13)] public byte MaxNumMergeCand;
    [FieldOffset(14)] public sbyte SliceCbQpOffset;
    [FieldOffset(15)] public sbyte SliceCrQpOffset;
    [FieldOffset(16)] public sbyte SliceBetaOffsetDiv2;
    [FieldOffset(17)] public sbyte SliceTcOffsetDiv2;
    [FieldOffset(18)] public sbyte SliceActYQpOffset;
    [FieldOffset(19)] public sbyte SliceActCbQpOffset;
    [FieldOffset(20)] public sbyte SliceActCrQpOffset;
    [FieldOffset(21)] public sbyte SliceQpDelta;
    [FieldOffset(22)] public ushort Reserved1;
    /// <summary>
    /// Offset 24 plus an 8-byte pointer ends at byte 32, the declared size.
    /// </summary>
    [FieldOffset(24)] public unsafe StdVideoEncodeH265WeightTable* WeightTable;
}
