/*
 * Describes H.265 encode reference lists in a fixed 68-byte layout: a packed flags word, two bytes
 * at offsets 4 and 5, and four 15-byte arrays back to back from offset 6. Unlike the H.264 lists
 * record, it holds no pointers, so a copy of the struct carries all of its data.
 */
using System.Runtime.InteropServices;
using CommunityToolkit.HighPerformance;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 68)]
public struct StdVideoEncodeH265ReferenceListsInfo
{
    [FieldOffset(0)]
    public StdVideoEncodeH265ReferenceListsInfoFlags Flags;

    [FieldOffset(4)]
    public byte NumRefIdxL0ActiveMinus1;

    [FieldOffset(5)]
    public byte NumRefIdxL1ActiveMinus1;

    [FieldOffset(6)]
    public unsafe fixed byte RefPicList0[15];

    [FieldOffset(21)]
    public unsafe fixed byte RefPicList1[15];

    [FieldOffset(36)]
    public unsafe fixed byte ListEntryL0[15];

    /// <summary>
    /// ListEntryL1 ends at byte 66, and bytes 66 and 67 pad up to Size = 68.
    /// </summary>
    [FieldOffset(51)]
    public unsafe fixed byte ListEntryL1[15];

    /// <summary>
    /// The four fixed arrays are not assigned and stay zero.
    /// </summary>
    public StdVideoEncodeH265ReferenceListsInfo()
    {
        Flags = default;
        NumRefIdxL0ActiveMinus1 = 0;
        NumRefIdxL1ActiveMinus1 = 0;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct StdVideoEncodeH265ReferenceListsInfoFlags
{
    /// <summary>
    /// The three private ints share offset 0: bit 0 holds the L0 flag, bit 1 holds the L1 flag, and
    /// bits 2 to 31 hold Reserved.
    /// </summary>
    [FieldOffset(0)]
    private int _refPicListModificationFlagL0;

    [FieldOffset(0)]
    private int _refPicListModificationFlagL1;

    [FieldOffset(0)]
    private int _reserved;

    public StdVideoEncodeH265ReferenceListsInfoFlags()
    {
        _refPicListModificationFlagL0 = 0;
        _refPicListModificationFlagL1 = 0;
        _reserved = 0;
    }

    /// <summary> Gets or sets a value indicating whether <c>refPicListModificationFlagL0</c> is defined. </summary>
    public bool RefPicListModificationFlagL0
    {
        readonly get => BitFields.HasFlag(_refPicListModificationFlagL0, 0);
        set => BitFields.SetFlag(ref _refPicListModificationFlagL0, 0, value);
    }

    /// <summary> Gets or sets a value indicating whether <c>refPicListModificationFlagL1</c> is defined. </summary>
    public bool RefPicListModificationFlagL1
    {
        readonly get => BitFields.HasFlag(_refPicListModificationFlagL1, 1);
        set => BitFields.SetFlag(ref _refPicListModificationFlagL1, 1, value);
    }

    /// <summary> Gets or sets a 30-bit field representing <c>reserved</c>. </summary>
    public int Reserved { readonly get => BitFields.ExtractRange(_reserved, 2, 30); set => BitFields.SetRange(ref _reserved, 2, 30, value); }
}
