/*
 * Packs five H.265 profile, tier and level flags into one 4-byte word. Every backing int sits at
 * offset 0, so the properties differ only in the indices 0 to 4 they pass to BitFields, and no
 * property uses bits 5 to 31.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 4)]
public partial struct StdVideoH265ProfileTierLevelFlags
{
    [FieldOffset(0)] private int _generalTierFlag;
    public bool GeneralTierFlag
    {
        get => BitFields.HasFlag(_generalTierFlag, 0);
        set => BitFields.SetFlag(ref _generalTierFlag, 0, value);
    }
    [FieldOffset(0)] private int _generalProgressiveSourceFlag;
    public bool GeneralProgressiveSourceFlag
    {
        get => BitFields.HasFlag(_generalProgressiveSourceFlag, 1);
        set => BitFields.SetFlag(ref _generalProgressiveSourceFlag, 1, value);
    }
    /// <summary>
    /// Progressive and interlaced source are separate bits at indices 1 and 2, so both can be set,
    /// or both clear, at once.
    /// </summary>
    [FieldOffset(0)] private int _generalInterlacedSourceFlag;
    public bool GeneralInterlacedSourceFlag
    {
        get => BitFields.HasFlag(_generalInterlacedSourceFlag, 2);
        set => BitFields.SetFlag(ref _generalInterlacedSourceFlag, 2, value);
    }
    [FieldOffset(0)] private int _generalNonPackedConstraintFlag;
    public bool GeneralNonPackedConstraintFlag
    {
        get => BitFields.HasFlag(_generalNonPackedConstraintFlag, 3);
        set => BitFields.SetFlag(ref _generalNonPackedConstraintFlag, 3, value);
    }
    [FieldOffset(0)] private int _generalFrameOnlyConstraintFlag;
    public bool GeneralFrameOnlyConstraintFlag
    {
        get => BitFields.HasFlag(_generalFrameOnlyConstraintFlag, 4);
        set => BitFields.SetFlag(ref _generalFrameOnlyConstraintFlag, 4, value);
    }
}
