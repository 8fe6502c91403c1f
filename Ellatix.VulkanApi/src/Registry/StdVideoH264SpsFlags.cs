/*
 * Packs the H.264 SPS boolean flags into one 4-byte word. Every private backing int sits at offset
 * 0, so all of them alias the same storage. Each property tells its flag apart only by the index
 * it passes to BitFields.HasFlag and BitFields.SetFlag. The indices run from 0 to 15 in
 * declaration order, and no property uses bits 16 to 31.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 4)]
public partial struct StdVideoH264SpsFlags
{
    /// <summary>
    /// This backing field overlaps all the others, so a write through any property changes the int
    /// that every other property reads. When flags are added or reordered, the index is what
    /// matters, not the field.
    /// </summary>
    [FieldOffset(0)] private int _constraintSet0Flag;
    public bool ConstraintSet0Flag
    {
        get => BitFields.HasFlag(_constraintSet0Flag, 0);
        set => BitFields.SetFlag(ref _constraintSet0Flag, 0, value);
    }
    [FieldOffset(0)] private int _constraintSet1Flag;
    public bool ConstraintSet1Flag
    {
        get => BitFields.HasFlag(_constraintSet1Flag, 1);
        set => BitFields.SetFlag(ref _constraintSet1Flag, 1, value);
    }
    [FieldOffset(0)] private int _constraintSet2Flag;
    public bool ConstraintSet2Flag
    {
        get => BitFields.HasFlag(_constraintSet2Flag, 2);
        set => BitFields.SetFlag(ref _constraintSet2Flag, 2, value);
    }
    [FieldOffset(0)] private int _constraintSet3Flag;
    public bool ConstraintSet3Flag
    {
        get => BitFields.HasFlag(_constraintSet3Flag, 3);
        set => BitFields.SetFlag(ref _constraintSet3Flag, 3, value);
    }
    [FieldOffset(0)] private int _constraintSet4Flag;
    public bool ConstraintSet4Flag
    {
        get => BitFields.HasFlag(_constraintSet4Flag, 4);
        set => BitFields.SetFlag(ref _constraintSet4Flag, 4, value);
    }
    [FieldOffset(0)] private int _constraintSet5Flag;
    public bool ConstraintSet5Flag
    {
        get => BitFields.HasFlag(_constraintSet5Flag, 5);
        set => BitFields.SetFlag(ref _constraintSet5Flag, 5, value);
    }
    /// <summary>
    /// Indices 0 to 5 hold the six constraint-set flags. From here the index rises by one per
    /// property, so the next free index is 16.
    /// </summary>
    [FieldOffset(0)] private int _direct8x8InferenceFlag;
    public bool Direct8x8InferenceFlag
    {
        get => BitFields.HasFlag(_direct8x8InferenceFlag, 6);
        set => BitFields.SetFlag(ref _direct8x8InferenceFlag, 6, value);
    }
    [FieldOffset(0)] private int _mbAdaptiveFrameFieldFlag;
    public bool MbAdaptiveFrameFieldFlag
    {
        get => BitFields.HasFlag(_mbAdaptiveFrameFieldFlag, 7);
        set => BitFields.SetFlag(ref _mbAdaptiveFrameFieldFlag, 7, value);
    }
    [FieldOffset(0)] private int _frameMbsOnlyFlag;
    public bool FrameMbsOnlyFlag
    {
        get => BitFields.HasFlag(_frameMbsOnlyFlag, 8);
        set => BitFields.SetFlag(ref _frameMbsOnlyFlag, 8, value);
    }
    [FieldOffset(0)] private int _deltaPicOrderAlwaysZeroFlag;
    public bool DeltaPicOrderAlwaysZeroFlag
    {
        get => BitFields.HasFlag(_deltaPicOrderAlwaysZeroFlag, 9);
        set => BitFields.SetFlag(ref _deltaPicOrderAlwaysZeroFlag, 9, value);
    }
    [FieldOffset(0)] private int _separateColourPlaneFlag;
    public bool SeparateColourPlaneFlag
    {
        get => BitFields.HasFlag(_separateColourPlaneFlag, 10);
        set => BitFields.SetFlag(ref _separateColourPlaneFlag, 10, value);
    }
    [FieldOffset(0)] private int _gapsInFrameNumValueAllowedFlag;
    public bool GapsInFrameNumValueAllowedFlag
    {
        get => BitFields.HasFlag(_gapsInFrameNumValueAllowedFlag, 11);
        set => BitFields.SetFlag(ref _gapsInFrameNumValueAllowedFlag, 11, value);
    }
    [FieldOffset(0)] private int _qpprimeYZeroTransformBypassFlag;
    public bool QpprimeYZeroTransformBypassFlag
    {
        get => BitFields.HasFlag(_qpprimeYZeroTransformBypassFlag, 12);
        set => BitFields.SetFlag(ref _qpprimeYZeroTransformBypassFlag, 12, value);
    }
    /// <summary>
    /// In H.264 this flag governs the four FrameCrop offsets in StdVideoH264SequenceParameterSet.
    /// </summary>
    [FieldOffset(0)] private int _frameCroppingFlag;
    public bool FrameCroppingFlag
    {
        get => BitFields.HasFlag(_frameCroppingFlag, 13);
        set => BitFields.SetFlag(ref _frameCroppingFlag, 13, value);
    }
    /// <summary>
    /// In H.264 this flag governs whether the sequence carries scaling matrices. That is the data
    /// the ScalingLists pointer in StdVideoH264SequenceParameterSet refers to.
    /// </summary>
    [FieldOffset(0)] private int _seqScalingMatrixPresentFlag;
    public bool SeqScalingMatrixPresentFlag
    {
        get => BitFields.HasFlag(_seqScalingMatrixPresentFlag, 14);
        set => BitFields.SetFlag(ref _seqScalingMatrixPresentFlag, 14, value);
    }
    /// <summary>
    /// This flag goes with the SequenceParameterSetVui pointer in the same parent struct. It is the
    /// last flag, at index 15.
    /// </summary>
    [FieldOffset(0)] private int _vuiParametersPresentFlag;
    public bool VuiParametersPresentFlag
    {
        get => BitFields.HasFlag(_vuiParametersPresentFlag, 15);
        set => BitFields.SetFlag(ref _vuiParametersPresentFlag, 15, value);
    }
}
