/*
 * Packs the H.265 PPS boolean flags into one 4-byte word. All backing ints sit at offset 0 and
 * alias each other, so a property differs from the rest only by the index it hands to
 * BitFields.HasFlag and BitFields.SetFlag. The indices run from 0 to 30 in declaration order
 * across 31 properties. No property uses index 31, the sign bit of the int.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 4)]
public partial struct StdVideoH265PpsFlags
{
    /// <summary>
    /// This field overlaps every other backing field, so reading _dependentSliceSegmentsEnabledFlag
    /// directly gives the whole shared word. Only the index the property passes selects this one
    /// flag.
    /// </summary>
    [FieldOffset(0)] private int _dependentSliceSegmentsEnabledFlag;
    public bool DependentSliceSegmentsEnabledFlag
    {
        get => BitFields.HasFlag(_dependentSliceSegmentsEnabledFlag, 0);
        set => BitFields.SetFlag(ref _dependentSliceSegmentsEnabledFlag, 0, value);
    }
    [FieldOffset(0)] private int _outputFlagPresentFlag;
    public bool OutputFlagPresentFlag
    {
        get => BitFields.HasFlag(_outputFlagPresentFlag, 1);
        set => BitFields.SetFlag(ref _outputFlagPresentFlag, 1, value);
    }
    [FieldOffset(0)] private int _signDataHidingEnabledFlag;
    public bool SignDataHidingEnabledFlag
    {
        get => BitFields.HasFlag(_signDataHidingEnabledFlag, 2);
        set => BitFields.SetFlag(ref _signDataHidingEnabledFlag, 2, value);
    }
    [FieldOffset(0)] private int _cabacInitPresentFlag;
    public bool CabacInitPresentFlag
    {
        get => BitFields.HasFlag(_cabacInitPresentFlag, 3);
        set => BitFields.SetFlag(ref _cabacInitPresentFlag, 3, value);
    }
    [FieldOffset(0)] private int _constrainedIntraPredFlag;
    public bool ConstrainedIntraPredFlag
    {
        get => BitFields.HasFlag(_constrainedIntraPredFlag, 4);
        set => BitFields.SetFlag(ref _constrainedIntraPredFlag, 4, value);
    }
    /// <summary>
    /// Transform skip governs Log2MaxTransformSkipBlockSizeMinus2 in the picture parameter set
    /// struct.
    /// </summary>
    [FieldOffset(0)] private int _transformSkipEnabledFlag;
    public bool TransformSkipEnabledFlag
    {
        get => BitFields.HasFlag(_transformSkipEnabledFlag, 5);
        set => BitFields.SetFlag(ref _transformSkipEnabledFlag, 5, value);
    }
    /// <summary>
    /// In H.265, CU QP delta goes with DiffCuQpDeltaDepth in StdVideoH265PictureParameterSet.
    /// </summary>
    [FieldOffset(0)] private int _cuQpDeltaEnabledFlag;
    public bool CuQpDeltaEnabledFlag
    {
        get => BitFields.HasFlag(_cuQpDeltaEnabledFlag, 6);
        set => BitFields.SetFlag(ref _cuQpDeltaEnabledFlag, 6, value);
    }
    [FieldOffset(0)] private int _ppsSliceChromaQpOffsetsPresentFlag;
    public bool PpsSliceChromaQpOffsetsPresentFlag
    {
        get => BitFields.HasFlag(_ppsSliceChromaQpOffsetsPresentFlag, 7);
        set => BitFields.SetFlag(ref _ppsSliceChromaQpOffsetsPresentFlag, 7, value);
    }
    /// <summary>
    /// Indices 8 and 9 keep weighted prediction for P slices and for B slices as separate flags.
    /// </summary>
    [FieldOffset(0)] private int _weightedPredFlag;
    public bool WeightedPredFlag
    {
        get => BitFields.HasFlag(_weightedPredFlag, 8);
        set => BitFields.SetFlag(ref _weightedPredFlag, 8, value);
    }
    [FieldOffset(0)] private int _weightedBipredFlag;
    public bool WeightedBipredFlag
    {
        get => BitFields.HasFlag(_weightedBipredFlag, 9);
        set => BitFields.SetFlag(ref _weightedBipredFlag, 9, value);
    }
    /// <summary>
    /// Transquant bypass at index 10 is a separate bit from transform skip at index 5.
    /// </summary>
    [FieldOffset(0)] private int _transquantBypassEnabledFlag;
    public bool TransquantBypassEnabledFlag
    {
        get => BitFields.HasFlag(_transquantBypassEnabledFlag, 10);
        set => BitFields.SetFlag(ref _transquantBypassEnabledFlag, 10, value);
    }
    /// <summary>
    /// Tiles governs NumTileColumnsMinus1, NumTileRowsMinus1 and the ColumnWidthMinus1 and
    /// RowHeightMinus1 arrays. In H.265 those widths and heights are coded only when
    /// UniformSpacingFlag, at index 13, is clear.
    /// </summary>
    [FieldOffset(0)] private int _tilesEnabledFlag;
    public bool TilesEnabledFlag
    {
        get => BitFields.HasFlag(_tilesEnabledFlag, 11);
        set => BitFields.SetFlag(ref _tilesEnabledFlag, 11, value);
    }
    [FieldOffset(0)] private int _entropyCodingSyncEnabledFlag;
    public bool EntropyCodingSyncEnabledFlag
    {
        get => BitFields.HasFlag(_entropyCodingSyncEnabledFlag, 12);
        set => BitFields.SetFlag(ref _entropyCodingSyncEnabledFlag, 12, value);
    }
    [FieldOffset(0)] private int _uniformSpacingFlag;
    public bool UniformSpacingFlag
    {
        get => BitFields.HasFlag(_uniformSpacingFlag, 13);
        set => BitFields.SetFlag(ref _uniformSpacingFlag, 13, value);
    }
    [FieldOffset(0)] private int _loopFilterAcrossTilesEnabledFlag;
    public bool LoopFilterAcrossTilesEnabledFlag
    {
        get => BitFields.HasFlag(_loopFilterAcrossTilesEnabledFlag, 14);
        set => BitFields.SetFlag(ref _loopFilterAcrossTilesEnabledFlag, 14, value);
    }
    /// <summary>
    /// Index 14 covers loop filtering across tile boundaries and index 15 across slice boundaries,
    /// and the two bits are independent.
    /// </summary>
    [FieldOffset(0)] private int _ppsLoopFilterAcrossSlicesEnabledFlag;
    public bool PpsLoopFilterAcrossSlicesEnabledFlag
    {
        get => BitFields.HasFlag(_ppsLoopFilterAcrossSlicesEnabledFlag, 15);
        set => BitFields.SetFlag(ref _ppsLoopFilterAcrossSlicesEnabledFlag, 15, value);
    }
    /// <summary>
    /// Indices 16 to 18 form the deblocking group. In H.265 the override and disabled flags are
    /// coded only when the control-present flag is set. PpsBetaOffsetDiv2 and PpsTcOffsetDiv2 apply
    /// when deblocking is not disabled.
    /// </summary>
    [FieldOffset(0)] private int _deblockingFilterControlPresentFlag;
    public bool DeblockingFilterControlPresentFlag
    {
        get => BitFields.HasFlag(_deblockingFilterControlPresentFlag, 16);
        set => BitFields.SetFlag(ref _deblockingFilterControlPresentFlag, 16, value);
    }
    [FieldOffset(0)] private int _deblockingFilterOverrideEnabledFlag;
    public bool DeblockingFilterOverrideEnabledFlag
    {
        get => BitFields.HasFlag(_deblockingFilterOverrideEnabledFlag, 17);
        set => BitFields.SetFlag(ref _deblockingFilterOverrideEnabledFlag, 17, value);
    }
    [FieldOffset(0)] private int _ppsDeblockingFilterDisabledFlag;
    public bool PpsDeblockingFilterDisabledFlag
    {
        get => BitFields.HasFlag(_ppsDeblockingFilterDisabledFlag, 18);
        set => BitFields.SetFlag(ref _ppsDeblockingFilterDisabledFlag, 18, value);
    }
    /// <summary>
    /// Scaling-list presence relates to the ScalingLists pointer in the picture parameter set
    /// struct.
    /// </summary>
    [FieldOffset(0)] private int _ppsScalingListDataPresentFlag;
    public bool PpsScalingListDataPresentFlag
    {
        get => BitFields.HasFlag(_ppsScalingListDataPresentFlag, 19);
        set => BitFields.SetFlag(ref _ppsScalingListDataPresentFlag, 19, value);
    }
    [FieldOffset(0)] private int _listsModificationPresentFlag;
    public bool ListsModificationPresentFlag
    {
        get => BitFields.HasFlag(_listsModificationPresentFlag, 20);
        set => BitFields.SetFlag(ref _listsModificationPresentFlag, 20, value);
    }
    [FieldOffset(0)] private int _sliceSegmentHeaderExtensionPresentFlag;
    public bool SliceSegmentHeaderExtensionPresentFlag
    {
        get => BitFields.HasFlag(_sliceSegmentHeaderExtensionPresentFlag, 21);
        set => BitFields.SetFlag(ref _sliceSegmentHeaderExtensionPresentFlag, 21, value);
    }
    /// <summary>
    /// Index 22 comes before the extension-related flags at 23 to 30, which H.265 codes only when
    /// PPS extensions are present.
    /// </summary>
    [FieldOffset(0)] private int _ppsExtensionPresentFlag;
    public bool PpsExtensionPresentFlag
    {
        get => BitFields.HasFlag(_ppsExtensionPresentFlag, 22);
        set => BitFields.SetFlag(ref _ppsExtensionPresentFlag, 22, value);
    }
    [FieldOffset(0)] private int _crossComponentPredictionEnabledFlag;
    public bool CrossComponentPredictionEnabledFlag
    {
        get => BitFields.HasFlag(_crossComponentPredictionEnabledFlag, 23);
        set => BitFields.SetFlag(ref _crossComponentPredictionEnabledFlag, 23, value);
    }
    /// <summary>
    /// Chroma QP offset lists govern ChromaQpOffsetListLenMinus1, DiffCuChromaQpOffsetDepth and the
    /// CbQpOffsetList and CrQpOffsetList arrays.
    /// </summary>
    [FieldOffset(0)] private int _chromaQpOffsetListEnabledFlag;
    public bool ChromaQpOffsetListEnabledFlag
    {
        get => BitFields.HasFlag(_chromaQpOffsetListEnabledFlag, 24);
        set => BitFields.SetFlag(ref _chromaQpOffsetListEnabledFlag, 24, value);
    }
    [FieldOffset(0)] private int _ppsCurrPicRefEnabledFlag;
    public bool PpsCurrPicRefEnabledFlag
    {
        get => BitFields.HasFlag(_ppsCurrPicRefEnabledFlag, 25);
        set => BitFields.SetFlag(ref _ppsCurrPicRefEnabledFlag, 25, value);
    }
    /// <summary>
    /// The adaptive colour transform relates to the PpsAct QP offsets in the parent struct. Index
    /// 27 says whether slices carry their own ACT offsets.
    /// </summary>
    [FieldOffset(0)] private int _residualAdaptiveColourTransformEnabledFlag;
    public bool ResidualAdaptiveColourTransformEnabledFlag
    {
        get => BitFields.HasFlag(_residualAdaptiveColourTransformEnabledFlag, 26);
        set => BitFields.SetFlag(ref _residualAdaptiveColourTransformEnabledFlag, 26, value);
    }
    [FieldOffset(0)] private int _ppsSliceActQpOffsetsPresentFlag;
    public bool PpsSliceActQpOffsetsPresentFlag
    {
        get => BitFields.HasFlag(_ppsSliceActQpOffsetsPresentFlag, 27);
        set => BitFields.SetFlag(ref _ppsSliceActQpOffsetsPresentFlag, 27, value);
    }
    /// <summary>
    /// Palette predictor initializers go with PpsNumPalettePredictorInitializers, the bit-depth
    /// entries and the PredictorPaletteEntries pointer. MonochromePaletteFlag at index 29 comes
    /// right after them.
    /// </summary>
    [FieldOffset(0)] private int _ppsPalettePredictorInitializersPresentFlag;
    public bool PpsPalettePredictorInitializersPresentFlag
    {
        get => BitFields.HasFlag(_ppsPalettePredictorInitializersPresentFlag, 28);
        set => BitFields.SetFlag(ref _ppsPalettePredictorInitializersPresentFlag, 28, value);
    }
    [FieldOffset(0)] private int _monochromePaletteFlag;
    public bool MonochromePaletteFlag
    {
        get => BitFields.HasFlag(_monochromePaletteFlag, 29);
        set => BitFields.SetFlag(ref _monochromePaletteFlag, 29, value);
    }
    /// <summary>
    /// Index 30 is the highest one used, so a new flag has only index 31 left, the int's sign bit.
    /// </summary>
    [FieldOffset(0)] private int _ppsRangeExtensionFlag;
    public bool PpsRangeExtensionFlag
    {
        get => BitFields.HasFlag(_ppsRangeExtensionFlag, 30);
        set => BitFields.SetFlag(ref _ppsRangeExtensionFlag, 30, value);
    }
}
