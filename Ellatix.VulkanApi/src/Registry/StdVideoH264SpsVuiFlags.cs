/*
 * Packs the H.264 VUI boolean flags into one 4-byte word, which every backing field shares at
 * offset 0. Each property passes its own index, 0 to 11 in declaration order, to the BitFields
 * helpers, so no property uses bits 12 to 31.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 4)]
public partial struct StdVideoH264SpsVuiFlags
{
    /// <summary>
    /// Aspect-ratio presence relates to AspectRatioIdc, SarWidth and SarHeight in
    /// StdVideoH264SequenceParameterSetVui.
    /// </summary>
    [FieldOffset(0)] private int _aspectRatioInfoPresentFlag;
    public bool AspectRatioInfoPresentFlag
    {
        get => BitFields.HasFlag(_aspectRatioInfoPresentFlag, 0);
        set => BitFields.SetFlag(ref _aspectRatioInfoPresentFlag, 0, value);
    }
    [FieldOffset(0)] private int _overscanInfoPresentFlag;
    public bool OverscanInfoPresentFlag
    {
        get => BitFields.HasFlag(_overscanInfoPresentFlag, 1);
        set => BitFields.SetFlag(ref _overscanInfoPresentFlag, 1, value);
    }
    [FieldOffset(0)] private int _overscanAppropriateFlag;
    public bool OverscanAppropriateFlag
    {
        get => BitFields.HasFlag(_overscanAppropriateFlag, 2);
        set => BitFields.SetFlag(ref _overscanAppropriateFlag, 2, value);
    }
    /// <summary>
    /// Indices 3 to 5 cover video signal type, full range and colour description. In H.264 the
    /// colour description is coded only when the signal type is present.
    /// </summary>
    [FieldOffset(0)] private int _videoSignalTypePresentFlag;
    public bool VideoSignalTypePresentFlag
    {
        get => BitFields.HasFlag(_videoSignalTypePresentFlag, 3);
        set => BitFields.SetFlag(ref _videoSignalTypePresentFlag, 3, value);
    }
    [FieldOffset(0)] private int _videoFullRangeFlag;
    public bool VideoFullRangeFlag
    {
        get => BitFields.HasFlag(_videoFullRangeFlag, 4);
        set => BitFields.SetFlag(ref _videoFullRangeFlag, 4, value);
    }
    [FieldOffset(0)] private int _colorDescriptionPresentFlag;
    public bool ColorDescriptionPresentFlag
    {
        get => BitFields.HasFlag(_colorDescriptionPresentFlag, 5);
        set => BitFields.SetFlag(ref _colorDescriptionPresentFlag, 5, value);
    }
    [FieldOffset(0)] private int _chromaLocInfoPresentFlag;
    public bool ChromaLocInfoPresentFlag
    {
        get => BitFields.HasFlag(_chromaLocInfoPresentFlag, 6);
        set => BitFields.SetFlag(ref _chromaLocInfoPresentFlag, 6, value);
    }
    /// <summary>
    /// Timing presence goes with NumUnitsInTick and TimeScale, which are 32-bit ints in the VUI
    /// struct.
    /// </summary>
    [FieldOffset(0)] private int _timingInfoPresentFlag;
    public bool TimingInfoPresentFlag
    {
        get => BitFields.HasFlag(_timingInfoPresentFlag, 7);
        set => BitFields.SetFlag(ref _timingInfoPresentFlag, 7, value);
    }
    [FieldOffset(0)] private int _fixedFrameRateFlag;
    public bool FixedFrameRateFlag
    {
        get => BitFields.HasFlag(_fixedFrameRateFlag, 8);
        set => BitFields.SetFlag(ref _fixedFrameRateFlag, 8, value);
    }
    /// <summary>
    /// Bitstream restriction relates to MaxNumReorderFrames and MaxDecFrameBuffering in the VUI
    /// struct.
    /// </summary>
    [FieldOffset(0)] private int _bitstreamRestrictionFlag;
    public bool BitstreamRestrictionFlag
    {
        get => BitFields.HasFlag(_bitstreamRestrictionFlag, 9);
        set => BitFields.SetFlag(ref _bitstreamRestrictionFlag, 9, value);
    }
    /// <summary>
    /// The two HRD presence flags at indices 10 and 11 both relate to the single HrdParameters
    /// pointer in the VUI struct, whichever of the two is set.
    /// </summary>
    [FieldOffset(0)] private int _nalHrdParametersPresentFlag;
    public bool NalHrdParametersPresentFlag
    {
        get => BitFields.HasFlag(_nalHrdParametersPresentFlag, 10);
        set => BitFields.SetFlag(ref _nalHrdParametersPresentFlag, 10, value);
    }
    [FieldOffset(0)] private int _vclHrdParametersPresentFlag;
    public bool VclHrdParametersPresentFlag
    {
        get => BitFields.HasFlag(_vclHrdParametersPresentFlag, 11);
        set => BitFields.SetFlag(ref _vclHrdParametersPresentFlag, 11, value);
    }
}
