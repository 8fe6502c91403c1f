/*
 * Describes H.264 encode reference lists as fixed native layouts. A 104-byte record holds two
 * 32-byte index arrays, three one-byte operation counts and three pointers to arrays of 8-byte
 * list-modification entries and 12-byte picture-marking entries. The flags word packs two
 * single-bit flags and a 30-bit reserved range into one int through BitFields. The struct neither
 * allocates nor frees the pointed-to arrays, so whoever sets the pointers keeps that memory valid.
 */
using System.Runtime.InteropServices;
using CommunityToolkit.HighPerformance;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 104)]
public struct StdVideoEncodeH264ReferenceListsInfo
{
    [FieldOffset(0)]
    public StdVideoEncodeH264ReferenceListsInfoFlags Flags;

    [FieldOffset(4)]
    public byte NumRefIdxL0ActiveMinus1;

    [FieldOffset(5)]
    public byte NumRefIdxL1ActiveMinus1;

    /// <summary>
    /// RefPicList0 covers bytes 6 to 37 and RefPicList1 covers bytes 38 to 69.
    /// </summary>
    [FieldOffset(6)]
    public unsafe fixed byte RefPicList0[32];

    [FieldOffset(38)]
    public unsafe fixed byte RefPicList1[32];

    [FieldOffset(70)]
    public byte RefList0ModOpCount;

    [FieldOffset(71)]
    public byte RefList1ModOpCount;

    [FieldOffset(72)]
    public byte RefPicMarkingOpCount;

    /// <summary>
    /// Reserved1 fills bytes 73 to 79, so the first pointer lands on the 8-byte boundary at 80.
    /// </summary>
    [FieldOffset(73)]
    public unsafe fixed byte Reserved1[7];

    /// <summary>
    /// The pointer offsets 80, 88 and 96, together with Size = 104, assume 8-byte pointers.
    /// </summary>
    [FieldOffset(80)]
    public unsafe StdVideoEncodeH264RefListModEntry* RefList0ModOperations;

    [FieldOffset(88)]
    public unsafe StdVideoEncodeH264RefListModEntry* RefList1ModOperations;

    [FieldOffset(96)]
    public unsafe StdVideoEncodeH264RefPicMarkingEntry* RefPicMarkingOperations;

    /// <summary>
    /// Sets every count to zero and every pointer to null. The fixed buffers, Reserved1 included,
    /// are not assigned and stay zero.
    /// </summary>
    public unsafe StdVideoEncodeH264ReferenceListsInfo()
    {
        Flags = default;
        NumRefIdxL0ActiveMinus1 = 0;
        NumRefIdxL1ActiveMinus1 = 0;
        RefList0ModOpCount = 0;
        RefList1ModOpCount = 0;
        RefPicMarkingOpCount = 0;
        RefList0ModOperations = null;
        RefList1ModOperations = null;
        RefPicMarkingOperations = null;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct StdVideoEncodeH264ReferenceListsInfoFlags
{
    /// <summary>
    /// The three private ints alias one word at offset 0: L0 is bit 0, L1 is bit 1, and Reserved is
    /// the 30 bits from bit 2.
    /// </summary>
    [FieldOffset(0)]
    private int _refPicListModificationFlagL0;

    [FieldOffset(0)]
    private int _refPicListModificationFlagL1;

    [FieldOffset(0)]
    private int _reserved;

    public StdVideoEncodeH264ReferenceListsInfoFlags()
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

[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct StdVideoEncodeH264RefListModEntry
{
    [FieldOffset(0)]
    public StdVideoH264ModificationOfPicNumsIdc ModificationOfPicNumsIdc;

    [FieldOffset(4)]
    public ushort AbsDiffPicNumMinus1;

    [FieldOffset(6)]
    public ushort LongTermPicNum;

    /// <summary>
    /// new() sets ShortTermSubtract and zeroes the two ushorts at offsets 4 and 6. default(...)
    /// would instead zero-fill the enum as well.
    /// </summary>
    public StdVideoEncodeH264RefListModEntry()
    {
        ModificationOfPicNumsIdc = StdVideoH264ModificationOfPicNumsIdc.ShortTermSubtract;
        AbsDiffPicNumMinus1 = 0;
        LongTermPicNum = 0;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct StdVideoEncodeH264RefPicMarkingEntry
{
    [FieldOffset(0)]
    public StdVideoH264MemMgmtControlOp MemoryManagementControlOperation;

    [FieldOffset(4)]
    public ushort DifferenceOfPicNumsMinus1;

    [FieldOffset(6)]
    public ushort LongTermPicNum;

    [FieldOffset(8)]
    public ushort LongTermFrameIdx;

    [FieldOffset(10)]
    public ushort MaxLongTermFrameIdxPlus1;

    /// <summary>
    /// new() starts with End. The four ushorts fill bytes 4 to 11 of the 12-byte entry.
    /// </summary>
    public StdVideoEncodeH264RefPicMarkingEntry()
    {
        MemoryManagementControlOperation = StdVideoH264MemMgmtControlOp.End;
        DifferenceOfPicNumsMinus1 = 0;
        LongTermPicNum = 0;
        LongTermFrameIdx = 0;
        MaxLongTermFrameIdxPlus1 = 0;
    }
}
