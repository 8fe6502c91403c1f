/*
 * Packs H.265 HRD flags into one 4-byte word that every backing field aliases at offset 0. Indices
 * 0 to 3 are single flags read and written through HasFlag and SetFlag. The last three properties
 * are ints handled by ExtractRange and SetRange, with starts 4, 12 and 20 and a second argument of
 * 8.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 4)]
public partial struct StdVideoH265HrdFlags
{
    [FieldOffset(0)] private int _nalHrdParametersPresentFlag;
    public bool NalHrdParametersPresentFlag
    {
        get => BitFields.HasFlag(_nalHrdParametersPresentFlag, 0);
        set => BitFields.SetFlag(ref _nalHrdParametersPresentFlag, 0, value);
    }
    [FieldOffset(0)] private int _vclHrdParametersPresentFlag;
    public bool VclHrdParametersPresentFlag
    {
        get => BitFields.HasFlag(_vclHrdParametersPresentFlag, 1);
        set => BitFields.SetFlag(ref _vclHrdParametersPresentFlag, 1, value);
    }
    [FieldOffset(0)] private int _subPicHrdParamsPresentFlag;
    public bool SubPicHrdParamsPresentFlag
    {
        get => BitFields.HasFlag(_subPicHrdParamsPresentFlag, 2);
        set => BitFields.SetFlag(ref _subPicHrdParamsPresentFlag, 2, value);
    }
    [FieldOffset(0)] private int _subPicCpbParamsInPicTimingSeiFlag;
    public bool SubPicCpbParamsInPicTimingSeiFlag
    {
        get => BitFields.HasFlag(_subPicCpbParamsInPicTimingSeiFlag, 3);
        set => BitFields.SetFlag(ref _subPicCpbParamsInPicTimingSeiFlag, 3, value);
    }
    /// <summary>
    /// The starts step by 8, the same as the second argument. If that argument is a width, the
    /// three ranges abut: 4 + 8 = 12 and 12 + 8 = 20, and the last range ends below bit 28.
    /// </summary>
    [FieldOffset(0)] private int _fixedPicRateGeneralFlag;
    public int FixedPicRateGeneralFlag
    {
        get => BitFields.ExtractRange(_fixedPicRateGeneralFlag, 4, 8);
        set => BitFields.SetRange(ref _fixedPicRateGeneralFlag, 4, 8, value);
    }
    [FieldOffset(0)] private int _fixedPicRateWithinCvsFlag;
    public int FixedPicRateWithinCvsFlag
    {
        get => BitFields.ExtractRange(_fixedPicRateWithinCvsFlag, 12, 8);
        set => BitFields.SetRange(ref _fixedPicRateWithinCvsFlag, 12, 8, value);
    }
    [FieldOffset(0)] private int _lowDelayHrdFlag;
    public int LowDelayHrdFlag
    {
        get => BitFields.ExtractRange(_lowDelayHrdFlag, 20, 8);
        set => BitFields.SetRange(ref _lowDelayHrdFlag, 20, 8, value);
    }
}
