/*
 * Mirrors a 24-byte H.264 encode reference-picture record with explicit byte offsets, so its
 * fields sit at fixed positions for native use. Its flags word is one packed 32-bit value: a
 * single flag at bit 0 and a 31-bit reserved range from bit 1, read and written through BitFields
 * on overlapping private ints.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct StdVideoEncodeH264ReferenceInfo
{
    [FieldOffset(0)]
    public StdVideoEncodeH264ReferenceInfoFlags Flags;

    [FieldOffset(4)]
    public StdVideoH264PictureType PrimaryPicType;

    [FieldOffset(8)]
    public int FrameNum;

    [FieldOffset(12)]
    public int PicOrderCnt;

    [FieldOffset(16)]
    public ushort LongTermPicNum;

    [FieldOffset(18)]
    public ushort LongTermFrameIdx;

    /// <summary>
    /// TemporalId occupies byte 20, and bytes 21 to 23 are tail padding up to Size = 24.
    /// </summary>
    [FieldOffset(20)]
    public byte TemporalId;

    /// <summary>
    /// Only new() runs this constructor. default(StdVideoEncodeH264ReferenceInfo) skips it and
    /// zero-fills every field, PrimaryPicType included.
    /// </summary>
    public StdVideoEncodeH264ReferenceInfo()
    {
        Flags = default;
        PrimaryPicType = StdVideoH264PictureType.P;
        FrameNum = 0;
        PicOrderCnt = 0;
        LongTermPicNum = 0;
        LongTermFrameIdx = 0;
        TemporalId = 0;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct StdVideoEncodeH264ReferenceInfoFlags
{
    /// <summary>
    /// Both private ints share offset 0, so they alias one 32-bit word. Writing through either
    /// property changes the bits the other reads from.
    /// </summary>
    [FieldOffset(0)]
    private int _usedForLongTermReference;

    [FieldOffset(0)]
    private int _reserved;

    public StdVideoEncodeH264ReferenceInfoFlags()
    {
        _usedForLongTermReference = 0;
        _reserved = 0;
    }

    /// <summary> Gets or sets a value indicating whether <c>usedForLongTermReference</c> is defined. </summary>
    public bool UsedForLongTermReference
    {
        readonly get => BitFields.HasFlag(_usedForLongTermReference, 0);
        set => BitFields.SetFlag(ref _usedForLongTermReference, 0, value);
    }

    /// <summary> Gets or sets a 31-bit field representing <c>reserved</c>. </summary>
    public int Reserved { readonly get => BitFields.ExtractRange(_reserved, 1, 31); set => BitFields.SetRange(ref _reserved, 1, 31, value); }
}
