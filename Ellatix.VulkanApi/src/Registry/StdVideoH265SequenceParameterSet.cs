/*
 * Explicit 112-byte H.265 sequence parameter set. It holds flags and chroma format, the picture
 * size in luma samples, a run of single-byte ids and log2 sizes, and conformance window offsets,
 * then seven pointers to nested structs from offset 56. It carries only data: the structs it
 * points to are not owned or copied here, so they must stay alive and unmoved while this value is
 * used.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 112)]
public partial struct StdVideoH265SequenceParameterSet
{
    [FieldOffset(0)] public StdVideoH265SpsFlags Flags;
    [FieldOffset(4)] public StdVideoH265ChromaFormatIdc ChromaFormatIdc;
    [FieldOffset(8)] public int PicWidthInLumaSamples;
    [FieldOffset(12)] public int PicHeightInLumaSamples;
    [FieldOffset(16)] public byte SpsVideoParameterSetId;
    [FieldOffset(17)] public byte SpsMaxSubLayersMinus1;
    [FieldOffset(18)] public byte SpsSeqParameterSetId;
    [FieldOffset(19)] public byte BitDepthLumaMinus8;
    [FieldOffset(20)] public byte BitDepthChromaMinus8;
    [FieldOffset(21)] public byte Log2MaxPicOrderCntLsbMinus4;
    /// <summary>
    /// Sizes are stored as log2 with a bias. A Log2MinLumaCodingBlockSizeMinus3 of 0 gives 8, and a
    /// Log2DiffMaxMinLumaCodingBlockSize of 3 then raises the maximum to 64.
    /// </summary>
    [FieldOffset(22)] public byte Log2MinLumaCodingBlockSizeMinus3;
    [FieldOffset(23)] public byte Log2DiffMaxMinLumaCodingBlockSize;
    [FieldOffset(24)] public byte Log2MinLumaTransformBlockSizeMinus2;
    [FieldOffset(25)] public byte Log2DiffMaxMinLumaTransformBlockSize;
    [FieldOffset(26)] public byte MaxTransformHierarchyDepthInter;
    [FieldOffset(27)] public byte MaxTransformHierarchyDepthIntra;
    [FieldOffset(28)] public byte NumShortTermRefPicSets;
    [FieldOffset(29)] public byte NumLongTermRefPicsSps;
    [FieldOffset(30)] public byte PcmSampleBitDepthLumaMinus1;
    [FieldOffset(31)] public byte PcmSampleBitDepthChromaMinus1;
    [FieldOffset(32)] public byte Log2MinPcmLumaCodingBlockSizeMinus3;
    [FieldOffset(33)] public byte Log2DiffMaxMinPcmLumaCodingBlockSize;
    /// <summary>
    /// Reserved1 and Reserved2 fill bytes 34 and 35, between the PCM fields and the palette fields.
    /// </summary>
    [FieldOffset(34)] public byte Reserved1;
    [FieldOffset(35)] public byte Reserved2;
    [FieldOffset(36)] public byte PaletteMaxSize;
    [FieldOffset(37)] public byte DeltaPaletteMaxPredictorSize;
    [FieldOffset(38)] public byte MotionVectorResolutionControlIdc;
    [FieldOffset(39)] public byte SpsNumPalettePredictorInitializersMinus1;
    [FieldOffset(40)] public int ConfWinLeftOffset;
    [FieldOffset(44)] public int ConfWinRightOffset;
    [FieldOffset(48)] public int ConfWinTopOffset;
    [FieldOffset(52)] public int ConfWinBottomOffset;
    /// <summary>
    /// Seven 8-byte pointers start at 56 to 104 and end at 112, the declared size.
    /// </summary>
    [FieldOffset(56)] public unsafe StdVideoH265ProfileTierLevel* ProfileTierLevel;
    [FieldOffset(64)] public unsafe StdVideoH265DecPicBufMgr* DecPicBufMgr;
    [FieldOffset(72)] public unsafe StdVideoH265ScalingLists* ScalingLists;
    [FieldOffset(80)] public unsafe StdVideoH265ShortTermRefPicSet* ShortTermRefPicSet;
    [FieldOffset(88)] public unsafe StdVideoH265LongTermRefPicsSps* LongTermRefPicsSps;
    [FieldOffset(96)] public unsafe StdVideoH265SequenceParameterSetVui* SequenceParameterSetVui;
    [FieldOffset(104)] public unsafe StdVideoH265PredictorPaletteEntries* PredictorPaletteEntries;
}
