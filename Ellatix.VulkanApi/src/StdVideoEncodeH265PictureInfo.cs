using System.Runtime.InteropServices;
using CommunityToolkit.HighPerformance;

namespace Ellatix.VulkanApi;

/// <summary>
/// Reserved1 fills bytes 17 to 23 so the three pointers start 8-byte aligned at 24, 32 and 40.
/// Moving any field changes the layout the encoder reads.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct StdVideoEncodeH265PictureInfo
{
    [FieldOffset(0)]
    public StdVideoEncodeH265PictureInfoFlags Flags;

    [FieldOffset(4)]
    public StdVideoH265PictureType PicType;

    [FieldOffset(8)]
    public byte SpsVideoParameterSetId;

    [FieldOffset(9)]
    public byte PpsSeqParameterSetId;

    [FieldOffset(10)]
    public byte PpsPicParameterSetId;

    [FieldOffset(11)]
    public byte ShortTermRefPicSetIdx;

    [FieldOffset(12)]
    public int PicOrderCntVal;

    [FieldOffset(16)]
    public byte TemporalId;

    [FieldOffset(17)]
    public unsafe fixed byte Reserved1[7];

    /// <summary>
    /// Null means that block is absent. Otherwise the pointed-to struct is unmanaged memory the
    /// caller keeps valid while this info is in use.
    /// </summary>
    [FieldOffset(24)]
    public unsafe StdVideoEncodeH265ReferenceListsInfo* RefLists;

    [FieldOffset(32)]
    public unsafe StdVideoH265ShortTermRefPicSet* ShortTermRefPicSet;

    [FieldOffset(40)]
    public unsafe StdVideoEncodeH265LongTermRefPics* LongTermRefPics;

    /// <summary>
    /// default skips this constructor, so PicType is then the enum's zero value rather than P, and
    /// all three pointers are null either way.
    /// </summary>
    public unsafe StdVideoEncodeH265PictureInfo()
    {
        Flags = default;
        PicType = StdVideoH265PictureType.P;
        SpsVideoParameterSetId = 0;
        PpsSeqParameterSetId = 0;
        PpsPicParameterSetId = 0;
        ShortTermRefPicSetIdx = 0;
        PicOrderCntVal = 0;
        TemporalId = 0;
        RefLists = null;
        ShortTermRefPicSet = null;
        LongTermRefPics = null;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct StdVideoEncodeH265PictureInfoFlags
{
    /// <summary>
    /// All ten backing fields share one 32-bit word at offset 0. The flags use bit indices 0
    /// through 8, one each, and Reserved covers the 23 bits from 9 to 31, so adding a flag means
    /// shrinking Reserved.
    /// </summary>
    [FieldOffset(0)]
    private int _isReference;

    [FieldOffset(0)]
    private int _irapPicFlag;

    [FieldOffset(0)]
    private int _usedForLongTermReference;

    [FieldOffset(0)]
    private int _discardableFlag;

    [FieldOffset(0)]
    private int _crossLayerBlaFlag;

    [FieldOffset(0)]
    private int _picOutputFlag;

    [FieldOffset(0)]
    private int _noOutputOfPriorPicsFlag;

    [FieldOffset(0)]
    private int _shortTermRefPicSetSpsFlag;

    [FieldOffset(0)]
    private int _sliceTemporalMvpEnabledFlag;

    [FieldOffset(0)]
    private int _reserved;

    /// <summary>
    /// Every assignment writes the same word, so the net effect is a single zero.
    /// </summary>
    public StdVideoEncodeH265PictureInfoFlags()
    {
        _isReference = 0;
        _irapPicFlag = 0;
        _usedForLongTermReference = 0;
        _discardableFlag = 0;
        _crossLayerBlaFlag = 0;
        _picOutputFlag = 0;
        _noOutputOfPriorPicsFlag = 0;
        _shortTermRefPicSetSpsFlag = 0;
        _sliceTemporalMvpEnabledFlag = 0;
        _reserved = 0;
    }

    /// <summary> Gets or sets a value indicating whether <c>isReference</c> is defined. </summary>
    public bool IsReference
    {
        readonly get => BitFields.HasFlag(_isReference, 0);
        set => BitFields.SetFlag(ref _isReference, 0, value);
    }

    /// <summary> Gets or sets a value indicating whether <c>IrapPicFlag</c> is defined. </summary>
    public bool IrapPicFlag
    {
        readonly get => BitFields.HasFlag(_irapPicFlag, 1);
        set => BitFields.SetFlag(ref _irapPicFlag, 1, value);
    }

    /// <summary> Gets or sets a value indicating whether <c>usedForLongTermReference</c> is defined. </summary>
    public bool UsedForLongTermReference
    {
        readonly get => BitFields.HasFlag(_usedForLongTermReference, 2);
        set => BitFields.SetFlag(ref _usedForLongTermReference, 2, value);
    }

    /// <summary> Gets or sets a value indicating whether <c>DiscardableFlag</c> is defined. </summary>
    public bool DiscardableFlag
    {
        readonly get => BitFields.HasFlag(_discardableFlag, 3);
        set => BitFields.SetFlag(ref _discardableFlag, 3, value);
    }

    /// <summary> Gets or sets a value indicating whether <c>CrossLayerBlaFlag</c> is defined. </summary>
    public bool CrossLayerBlaFlag
    {
        readonly get => BitFields.HasFlag(_crossLayerBlaFlag, 4);
        set => BitFields.SetFlag(ref _crossLayerBlaFlag, 4, value);
    }

    /// <summary> Gets or sets a value indicating whether <c>PicOutputFlag</c> is defined. </summary>
    public bool PicOutputFlag
    {
        readonly get => BitFields.HasFlag(_picOutputFlag, 5);
        set => BitFields.SetFlag(ref _picOutputFlag, 5, value);
    }

    /// <summary> Gets or sets a value indicating whether <c>noOutputOfPriorPicsFlag</c> is defined. </summary>
    public bool NoOutputOfPriorPicsFlag
    {
        readonly get => BitFields.HasFlag(_noOutputOfPriorPicsFlag, 6);
        set => BitFields.SetFlag(ref _noOutputOfPriorPicsFlag, 6, value);
    }

    /// <summary> Gets or sets a value indicating whether <c>shortTermRefPicSetSpsFlag</c> is defined. </summary>
    public bool ShortTermRefPicSetSpsFlag
    {
        readonly get => BitFields.HasFlag(_shortTermRefPicSetSpsFlag, 7);
        set => BitFields.SetFlag(ref _shortTermRefPicSetSpsFlag, 7, value);
    }

    /// <summary> Gets or sets a value indicating whether <c>sliceTemporalMvpEnabledFlag</c> is defined. </summary>
    public bool SliceTemporalMvpEnabledFlag
    {
        readonly get => BitFields.HasFlag(_sliceTemporalMvpEnabledFlag, 8);
        set => BitFields.SetFlag(ref _sliceTemporalMvpEnabledFlag, 8, value);
    }

    /// <summary> Gets or sets a 23-bit field representing <c>reserved</c>. </summary>
    public int Reserved { readonly get => BitFields.ExtractRange(_reserved, 9, 23); set => BitFields.SetRange(ref _reserved, 9, 23, value); }
}
