/*
 * Lays out a 32-byte H.264 encode slice header for native use. Fixed offsets place the flags word,
 * first macroblock, slice type, four single-byte fields, two enums and a weight-table pointer. The
 * flags struct packs two flags at bits 0 and 1 and a 30-bit reserved range into one shared int
 * through BitFields.
 */
using System.Runtime.InteropServices;
using CommunityToolkit.HighPerformance;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct StdVideoEncodeH264SliceHeader
{
    [FieldOffset(0)]
    public StdVideoEncodeH264SliceHeaderFlags Flags;

    [FieldOffset(4)]
    public int FirstMbInSlice;

    [FieldOffset(8)]
    public StdVideoH264SliceType SliceType;

    [FieldOffset(12)]
    public byte SliceAlphaC0OffsetDiv2;

    [FieldOffset(13)]
    public byte SliceBetaOffsetDiv2;

    /// <summary>
    /// Bytes 12 to 15 hold four single-byte fields with no gap, so CabacInitIdc starts on the
    /// 4-byte boundary at 16.
    /// </summary>
    [FieldOffset(14)]
    public byte SliceQpDelta;

    [FieldOffset(15)]
    public byte Reserved1;

    [FieldOffset(16)]
    public StdVideoH264CabacInitIdc CabacInitIdc;

    [FieldOffset(20)]
    public StdVideoH264DisableDeblockingFilterIdc DisableDeblockingFilterIdc;

    /// <summary>
    /// WeightTable takes the last 8 bytes of the 32-byte size. The header does not allocate or free
    /// the table it points to.
    /// </summary>
    [FieldOffset(24)]
    public unsafe StdVideoEncodeH264WeightTable* WeightTable;

    /// <summary>
    /// new() picks P, _0 and Disabled for the three enums. default(...) skips this constructor and
    /// zero-fills them.
    /// </summary>
    public unsafe StdVideoEncodeH264SliceHeader()
    {
        Flags = default;
        FirstMbInSlice = 0;
        SliceType = StdVideoH264SliceType.P;
        SliceAlphaC0OffsetDiv2 = 0;
        SliceBetaOffsetDiv2 = 0;
        SliceQpDelta = 0;
        Reserved1 = 0;
        CabacInitIdc = StdVideoH264CabacInitIdc._0;
        DisableDeblockingFilterIdc = StdVideoH264DisableDeblockingFilterIdc.Disabled;
        WeightTable = null;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct StdVideoEncodeH264SliceHeaderFlags
{
    /// <summary>
    /// The private ints alias offset 0: DirectSpatialMvPredFlag is bit 0,
    /// NumRefIdxActiveOverrideFlag is bit 1, and Reserved is bits 2 to 31.
    /// </summary>
    [FieldOffset(0)]
    private int _directSpatialMvPredFlag;

    [FieldOffset(0)]
    private int _numRefIdxActiveOverrideFlag;

    [FieldOffset(0)]
    private int _reserved;

    public StdVideoEncodeH264SliceHeaderFlags()
    {
        _directSpatialMvPredFlag = 0;
        _numRefIdxActiveOverrideFlag = 0;
        _reserved = 0;
    }

    /// <summary> Gets or sets a value indicating whether <c>directSpatialMvPredFlag</c> is defined. </summary>
    public bool DirectSpatialMvPredFlag
    {
        readonly get => BitFields.HasFlag(_directSpatialMvPredFlag, 0);
        set => BitFields.SetFlag(ref _directSpatialMvPredFlag, 0, value);
    }

    /// <summary> Gets or sets a value indicating whether <c>numRefIdxActiveOverrideFlag</c> is defined. </summary>
    public bool NumRefIdxActiveOverrideFlag
    {
        readonly get => BitFields.HasFlag(_numRefIdxActiveOverrideFlag, 1);
        set => BitFields.SetFlag(ref _numRefIdxActiveOverrideFlag, 1, value);
    }

    /// <summary> Gets or sets a 30-bit field representing <c>reserved</c>. </summary>
    public int Reserved { readonly get => BitFields.ExtractRange(_reserved, 2, 30); set => BitFields.SetRange(ref _reserved, 2, 30, value); }
}
