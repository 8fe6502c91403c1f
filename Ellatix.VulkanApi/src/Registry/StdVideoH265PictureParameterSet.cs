/*
 * Explicit 144-byte H.265 picture parameter set. It holds a flags word, single-byte ids and signed
 * QP offsets, inline chroma-offset and tile-size arrays, and then two pointers. Several fields
 * store a biased value: InitQpMinus26 of -4 means an initial QP of 22.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 144)]
public partial struct StdVideoH265PictureParameterSet
{
    [FieldOffset(0)] public StdVideoH265PpsFlags Flags;
    [FieldOffset(4)] public byte PpsPicParameterSetId;
    [FieldOffset(5)] public byte PpsSeqParameterSetId;
    [FieldOffset(6)] public byte SpsVideoParameterSetId;
    [FieldOffset(7)] public byte NumExtraSliceHeaderBits;
    [FieldOffset(8)] public byte NumRefIdxL0DefaultActiveMinus1;
    [FieldOffset(9)] public byte NumRefIdxL1DefaultActiveMinus1;
    [FieldOffset(10)] public sbyte InitQpMinus26;
    [FieldOffset(11)] public byte DiffCuQpDeltaDepth;
    [FieldOffset(12)] public sbyte PpsCbQpOffset;
    [FieldOffset(13)] public sbyte PpsCrQpOffset;
    [FieldOffset(14)] public sbyte PpsBetaOffsetDiv2;
    [FieldOffset(15)] public sbyte PpsTcOffsetDiv2;
    [FieldOffset(16)] public byte Log2ParallelMergeLevelMinus2;
    [FieldOffset(17)] public byte Log2MaxTransformSkipBlockSizeMinus2;
    [FieldOffset(18)] public byte DiffCuChromaQpOffsetDepth;
    [FieldOffset(19)] public byte ChromaQpOffsetListLenMinus1;
    /// <summary>
    /// The Cb list covers bytes 20 to 25 and the Cr list bytes 26 to 31. A
    /// ChromaQpOffsetListLenMinus1 of 2 means three entries of each are used.
    /// </summary>
    [FieldOffset(20)] public unsafe fixed sbyte CbQpOffsetList[6];
    [FieldOffset(26)] public unsafe fixed sbyte CrQpOffsetList[6];
    [FieldOffset(32)] public byte Log2SaoOffsetScaleLuma;
    [FieldOffset(33)] public byte Log2SaoOffsetScaleChroma;
    /// <summary>
    /// The plus-biased offsets are signed bytes, so PpsActYQpOffsetPlus5 of 0 stands for an offset
    /// of -5.
    /// </summary>
    [FieldOffset(34)] public sbyte PpsActYQpOffsetPlus5;
    [FieldOffset(35)] public sbyte PpsActCbQpOffsetPlus5;
    [FieldOffset(36)] public sbyte PpsActCrQpOffsetPlus3;
    [FieldOffset(37)] public byte PpsNumPalettePredictorInitializers;
    [FieldOffset(38)] public byte LumaBitDepthEntryMinus8;
    [FieldOffset(39)] public byte ChromaBitDepthEntryMinus8;
    [FieldOffset(40)] public byte NumTileColumnsMinus1;
    [FieldOffset(41)] public byte NumTileRowsMinus1;
    [FieldOffset(42)] public byte Reserved1;
    [FieldOffset(43)] public byte Reserved2;
    /// <summary>
    /// 19 ushorts fill bytes 44 to 81 and 21 ushorts fill 82 to 123. Reserved3 then pads to 128, so
    /// both pointers sit on 8-byte offsets.
    /// </summary>
    [FieldOffset(44)] public unsafe fixed ushort ColumnWidthMinus1[19];
    [FieldOffset(82)] public unsafe fixed ushort RowHeightMinus1[21];
    [FieldOffset(124)] public int Reserved3;
    [FieldOffset(128)] public unsafe StdVideoH265ScalingLists* ScalingLists;
    [FieldOffset(136)] public unsafe StdVideoH265PredictorPaletteEntries* PredictorPaletteEntries;
}
