/*
 * Packs the 12 H.265 slice-segment flags and a reserved range into one 4-byte word. Every private
 * field sits at offset 0, so all the fields are the same int under different names. Each property
 * calls BitFields with its own position, 0 through 11, on its field. A value written through one
 * field is therefore seen by all the others, and setting several flags builds them up in that one
 * shared word.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 4)]
public partial struct StdVideoEncodeH265SliceSegmentHeaderFlags
{
    /// <summary>
    /// Because the fields overlap, this one int is the whole native bitfield word; adding a field
    /// at another offset would change the layout, which must stay 4 bytes.
    /// </summary>
    [FieldOffset(0)] private int _firstSliceSegmentInPicFlag;
    public bool FirstSliceSegmentInPicFlag
    {
        get => BitFields.HasFlag(_firstSliceSegmentInPicFlag, 0);
        set => BitFields.SetFlag(ref _firstSliceSegmentInPicFlag, 0, value);
    }
    [FieldOffset(0)] private int _dependentSliceSegmentFlag;
    public bool DependentSliceSegmentFlag
    {
        get => BitFields.HasFlag(_dependentSliceSegmentFlag, 1);
        set => BitFields.SetFlag(ref _dependentSliceSegmentFlag, 1, value);
    }
    [FieldOffset(0)] private int _sliceSaoLumaFlag;
    public bool SliceSaoLumaFlag
    {
        get => BitFields.HasFlag(_sliceSaoLumaFlag, 2);
        set => BitFields.SetFlag(ref _sliceSaoLumaFlag, 2, value);
    }
    [FieldOffset(0)] private int _sliceSaoChromaFlag;
    public bool SliceSaoChromaFlag
    {
        get => BitFields.HasFlag(_sliceSaoChromaFlag, 3);
        set => BitFields.SetFlag(ref _sliceSaoChromaFlag, 3, value);
    }
    [FieldOffset(0)] private int _numRefIdxActiveOverrideFlag;
    public bool NumRefIdxActiveOverrideFlag
    {
        get => BitFields.HasFlag(_numRefIdxActiveOverrideFlag, 4);
        set => BitFields.SetFlag(ref _numRefIdxActiveOverrideFlag, 4, value);
    }
    [FieldOffset(0)] private int _mvdL1ZeroFlag;
    public bool MvdL1ZeroFlag
    {
        get => BitFields.HasFlag(_mvdL1ZeroFlag, 5);
        set => BitFields.SetFlag(ref _mvdL1ZeroFlag, 5, value);
    }
    [FieldOffset(0)] private int _cabacInitFlag;
    public bool CabacInitFlag
    {
        get => BitFields.HasFlag(_cabacInitFlag, 6);
        set => BitFields.SetFlag(ref _cabacInitFlag, 6, value);
    }
    [FieldOffset(0)] private int _cuChromaQpOffsetEnabledFlag;
    public bool CuChromaQpOffsetEnabledFlag
    {
        get => BitFields.HasFlag(_cuChromaQpOffsetEnabledFlag, 7);
        set => BitFields.SetFlag(ref _cuChromaQpOffsetEnabledFlag, 7, value);
    }
    [FieldOffset(0)] private int _deblockingFilterOverrideFlag;
    public bool DeblockingFilterOverrideFlag
    {
        get => BitFields.HasFlag(_deblockingFilterOverrideFlag, 8);
        set => BitFields.SetFlag(ref _deblockingFilterOverrideFlag, 8, value);
    }
    [FieldOffset(0)] private int _sliceDeblockingFilterDisabledFlag;
    public bool SliceDeblockingFilterDisabledFlag
    {
        get => BitFields.HasFlag(_sliceDeblockingFilterDisabledFlag, 9);
        set => BitFields.SetFlag(ref _sliceDeblockingFilterDisabledFlag, 9, value);
    }
    [FieldOffset(0)] private int _collocatedFromL0Flag;
    public bool CollocatedFromL0Flag
    {
        get => BitFields.HasFlag(_collocatedFromL0Flag, 10);
        set => BitFields.SetFlag(ref _collocatedFromL0Flag, 10, value);
    }
    [FieldOffset(0)] private int _sliceLoopFilterAcrossSlicesEnabledFlag;
    public bool SliceLoopFilterAcrossSlicesEnabledFlag
    {
        get => BitFields.HasFlag(_sliceLoopFilterAcrossSlicesEnabledFlag, 11);
        set => BitFields.SetFlag(ref _sliceLoopFilterAcrossSlicesEnabledFlag, 11, value);
    }
    /// <summary>
    /// Reserved is read and written with the arguments 12 and 20, which start right after the last
    /// flag position, 11, used by SliceLoopFilterAcrossSlicesEnabledFlag.
    /// </summary>
    [FieldOffset(0)] private int _reserved;
    public int Reserved
    {
        get => BitFields.ExtractRange(_reserved, 12, 20);
        set => BitFields.SetRange(ref _reserved, 12, 20, value);
    }
}
