using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// TemporalId at byte 12 leaves three padding bytes to reach Size 16, which must match the native
/// struct.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct StdVideoEncodeH265ReferenceInfo
{
    [FieldOffset(0)]
    public StdVideoEncodeH265ReferenceInfoFlags Flags;

    [FieldOffset(4)]
    public StdVideoH265PictureType PicType;

    [FieldOffset(8)]
    public int PicOrderCntVal;

    [FieldOffset(12)]
    public byte TemporalId;

    /// <summary>
    /// Only new gives PicType the value P. default or zero-filled memory yields the enum's zero
    /// value instead.
    /// </summary>
    public StdVideoEncodeH265ReferenceInfo()
    {
        Flags = default;
        PicType = StdVideoH265PictureType.P;
        PicOrderCntVal = 0;
        TemporalId = 0;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct StdVideoEncodeH265ReferenceInfoFlags
{
    /// <summary>
    /// Three overlapping ints share one word. UsedForLongTermReference is index 0,
    /// UnusedForReference is index 1, and Reserved holds the 30 bits from 2.
    /// </summary>
    [FieldOffset(0)]
    private int _usedForLongTermReference;

    [FieldOffset(0)]
    private int _unusedForReference;

    [FieldOffset(0)]
    private int _reserved;

    public StdVideoEncodeH265ReferenceInfoFlags()
    {
        _usedForLongTermReference = 0;
        _unusedForReference = 0;
        _reserved = 0;
    }

    /// <summary> Gets or sets a value indicating whether <c>usedForLongTermReference</c> is defined. </summary>
    public bool UsedForLongTermReference
    {
        readonly get => BitFields.HasFlag(_usedForLongTermReference, 0);
        set => BitFields.SetFlag(ref _usedForLongTermReference, 0, value);
    }

    /// <summary> Gets or sets a value indicating whether <c>UnusedForReference</c> is defined. </summary>
    public bool UnusedForReference
    {
        readonly get => BitFields.HasFlag(_unusedForReference, 1);
        set => BitFields.SetFlag(ref _unusedForReference, 1, value);
    }

    /// <summary> Gets or sets a 30-bit field representing <c>reserved</c>. </summary>
    public int Reserved { readonly get => BitFields.ExtractRange(_reserved, 2, 30); set => BitFields.SetRange(ref _reserved, 2, 30, value); }
}
