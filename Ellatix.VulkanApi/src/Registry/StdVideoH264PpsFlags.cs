/*
 * Packs the 8 H.264 picture-parameter-set flags into one 4-byte word. Every private field is at
 * offset 0, so they are one shared int. Each property calls BitFields on it with its own position,
 * 0 through 7.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 4)]
public partial struct StdVideoH264PpsFlags
{
    /// <summary>
    /// Because every field overlaps, writing one flag through its field leaves the flags already
    /// stored in the shared word seen through all the others.
    /// </summary>
    [FieldOffset(0)] private int _transform8x8ModeFlag;
    public bool Transform8x8ModeFlag
    {
        get => BitFields.HasFlag(_transform8x8ModeFlag, 0);
        set => BitFields.SetFlag(ref _transform8x8ModeFlag, 0, value);
    }
    [FieldOffset(0)] private int _redundantPicCntPresentFlag;
    public bool RedundantPicCntPresentFlag
    {
        get => BitFields.HasFlag(_redundantPicCntPresentFlag, 1);
        set => BitFields.SetFlag(ref _redundantPicCntPresentFlag, 1, value);
    }
    [FieldOffset(0)] private int _constrainedIntraPredFlag;
    public bool ConstrainedIntraPredFlag
    {
        get => BitFields.HasFlag(_constrainedIntraPredFlag, 2);
        set => BitFields.SetFlag(ref _constrainedIntraPredFlag, 2, value);
    }
    [FieldOffset(0)] private int _deblockingFilterControlPresentFlag;
    public bool DeblockingFilterControlPresentFlag
    {
        get => BitFields.HasFlag(_deblockingFilterControlPresentFlag, 3);
        set => BitFields.SetFlag(ref _deblockingFilterControlPresentFlag, 3, value);
    }
    [FieldOffset(0)] private int _weightedPredFlag;
    public bool WeightedPredFlag
    {
        get => BitFields.HasFlag(_weightedPredFlag, 4);
        set => BitFields.SetFlag(ref _weightedPredFlag, 4, value);
    }
    [FieldOffset(0)] private int _bottomFieldPicOrderInFramePresentFlag;
    public bool BottomFieldPicOrderInFramePresentFlag
    {
        get => BitFields.HasFlag(_bottomFieldPicOrderInFramePresentFlag, 5);
        set => BitFields.SetFlag(ref _bottomFieldPicOrderInFramePresentFlag, 5, value);
    }
    [FieldOffset(0)] private int _entropyCodingModeFlag;
    public bool EntropyCodingModeFlag
    {
        get => BitFields.HasFlag(_entropyCodingModeFlag, 6);
        set => BitFields.SetFlag(ref _entropyCodingModeFlag, 6, value);
    }
    /// <summary>
    /// Position 7 is the highest one used; no field here maps positions above 7.
    /// </summary>
    [FieldOffset(0)] private int _picScalingMatrixPresentFlag;
    public bool PicScalingMatrixPresentFlag
    {
        get => BitFields.HasFlag(_picScalingMatrixPresentFlag, 7);
        set => BitFields.SetFlag(ref _picScalingMatrixPresentFlag, 7, value);
    }
}
