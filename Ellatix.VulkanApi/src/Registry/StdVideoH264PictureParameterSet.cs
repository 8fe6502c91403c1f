/*
 * Explicit 24-byte layout: the 4-byte flags word, four bytes at offsets 4 to 7, a 4-byte enum at
 * 8, four sbytes at 12 to 15, then the scaling-list pointer at 16.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct StdVideoH264PictureParameterSet
{
    [FieldOffset(0)] public StdVideoH264PpsFlags Flags;
    [FieldOffset(4)] public byte SeqParameterSetId;
    [FieldOffset(5)] public byte PicParameterSetId;
    [FieldOffset(6)] public byte NumRefIdxL0DefaultActiveMinus1;
    [FieldOffset(7)] public byte NumRefIdxL1DefaultActiveMinus1;
    [FieldOffset(8)] public StdVideoH264WeightedBipredIdc WeightedBipredIdc;
    [FieldOffset(12)] public sbyte PicInitQpMinus26;
    [FieldOffset(13)] public sbyte PicInitQsMinus26;
    [FieldOffset(14)] public sbyte ChromaQpIndexOffset;
    [FieldOffset(15)] public sbyte SecondChromaQpIndexOffset;
    /// <summary>
    /// Offset 16 plus an 8-byte pointer ends at 24, the declared size.
    /// </summary>
    [FieldOffset(16)] public unsafe StdVideoH264ScalingLists* ScalingLists;
}
