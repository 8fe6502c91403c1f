/*
 * Defines structures for AV1 video parameters in the Vulkan API, with explicit byte offsets and
 * total sizes that fix their memory layout so they can be passed to native code by value or by
 * pointer. Plain structures hold scalar fields and pointers to other structures, forming a tree:
 * picture info points to tile, quantization, segmentation and other blocks, and the sequence
 * header points to colour and timing data. Each *Flags structure packs several booleans and a
 * reserved range into one 32-bit word, which its properties read and write bit by bit through
 * BitFields. The constructors assign default to the fields they list, so flags start cleared and
 * pointers start null.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>
/// Packs two flags and a reserved range into one 4-byte word; Size = 4 keeps it exactly one Int32
/// wide inside the structures that embed it.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
public unsafe struct StdVideoAV1LoopFilterFlags
{
    /// <summary>
    /// The three private fields all sit at offset 0, so they alias the same four bytes; each
    /// property touches only its own bit, which lets them share one word without clobbering each
    /// other.
    /// </summary>
    [FieldOffset(0)]
    private Int32 _loopFilterDeltaEnabled;

    [FieldOffset(0)]
    private Int32 _loopFilterDeltaUpdate;

    [FieldOffset(0)]
    private Int32 _reserved;

    /// <summary>
    /// Every assignment here writes zero to the same four bytes, so the word ends up all zero and
    /// both flags read false.
    /// </summary>
    public StdVideoAV1LoopFilterFlags()
    {
        _loopFilterDeltaEnabled = default;
        _loopFilterDeltaUpdate = default;
        _reserved = default;
    }

    public Boolean LoopFilterDeltaEnabled
    {
        // Bit 0 of the shared word; for example, a word of 3 reads true here and true for
        // LoopFilterDeltaUpdate at bit 1.
        get => BitFields.HasFlag(_loopFilterDeltaEnabled, (Byte)0);
        set => BitFields.SetFlag(ref _loopFilterDeltaEnabled, (Byte)0, value);
    }

    public Boolean LoopFilterDeltaUpdate
    {
        get => BitFields.HasFlag(_loopFilterDeltaUpdate, (Byte)1);
        set => BitFields.SetFlag(ref _loopFilterDeltaUpdate, (Byte)1, value);
    }

    public Int32 Reserved
    {
        // Bits 0 and 1 belong to the flags, so this range starts at bit 2; 2 plus 30 is 32, the
        // width of the word.
        get => BitFields.ExtractRange(_reserved, (Byte)2, (Byte)30);
        set => BitFields.SetRange(ref _reserved, (Byte)2, (Byte)30, value);
    }
}

/// <summary>
/// Size = 20 leaves room after LoopRestorationSize, which starts at byte 12, so the structure
/// matches the native size even if the last field ends earlier.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)]
public unsafe struct StdVideoAV1LoopRestoration
{
    [FieldOffset(0)]
    public StdVideoAV1FrameRestorationType_3 FrameRestorationType;

    /// <summary>
    /// Placed at byte 12, so FrameRestorationType may occupy bytes 0 to 11 without overlap.
    /// </summary>
    [FieldOffset(12)]
    public ushort3 LoopRestorationSize;

    public StdVideoAV1LoopRestoration()
    {
        FrameRestorationType = default;
        LoopRestorationSize = default;
    }
}

/// <summary>
/// Four flag bytes followed by nine one-byte fields fill bytes 0 to 12; Size = 16 pads the tail to
/// a multiple of four.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe struct StdVideoAV1Quantization
{
    [FieldOffset(0)]
    public StdVideoAV1QuantizationFlags Flags;

    /// <summary>
    /// Each of these byte fields sits at the next byte offset, so changing a type here would shift
    /// every later offset and break the native layout.
    /// </summary>
    [FieldOffset(4)]
    public Byte BaseQIdx;

    [FieldOffset(5)]
    public Byte DeltaQYDc;

    [FieldOffset(6)]
    public Byte DeltaQUDc;

    [FieldOffset(7)]
    public Byte DeltaQUAc;

    [FieldOffset(8)]
    public Byte DeltaQVDc;

    [FieldOffset(9)]
    public Byte DeltaQVAc;

    [FieldOffset(10)]
    public Byte QmY;

    [FieldOffset(11)]
    public Byte QmU;

    [FieldOffset(12)]
    public Byte QmV;

    public StdVideoAV1Quantization()
    {
        Flags = default;
        BaseQIdx = default;
        DeltaQYDc = default;
        DeltaQUDc = default;
        DeltaQUAc = default;
        DeltaQVDc = default;
        DeltaQVAc = default;
        QmY = default;
        QmU = default;
        QmV = default;
    }
}

/// <summary>
/// Same one-word packing as the loop filter flags: two flags at bits 0 and 1, then a reserved
/// range.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
public unsafe struct StdVideoAV1QuantizationFlags
{
    [FieldOffset(0)]
    private Int32 _usingQmatrix;

    [FieldOffset(0)]
    private Int32 _diffUvDelta;

    [FieldOffset(0)]
    private Int32 _reserved;

    /// <summary>
    /// All three fields alias offset 0, so this leaves a single zero word.
    /// </summary>
    public StdVideoAV1QuantizationFlags()
    {
        _usingQmatrix = default;
        _diffUvDelta = default;
        _reserved = default;
    }

    public Boolean UsingQmatrix
    {
        get => BitFields.HasFlag(_usingQmatrix, (Byte)0);
        set => BitFields.SetFlag(ref _usingQmatrix, (Byte)0, value);
    }

    public Boolean DiffUvDelta
    {
        get => BitFields.HasFlag(_diffUvDelta, (Byte)1);
        set => BitFields.SetFlag(ref _diffUvDelta, (Byte)1, value);
    }

    public Int32 Reserved
    {
        // The reserved range starts at bit 2, just above the two flags, and together with its
        // width of 30 it reaches the 32-bit word size.
        get => BitFields.ExtractRange(_reserved, (Byte)2, (Byte)30);
        set => BitFields.SetRange(ref _reserved, (Byte)2, (Byte)30, value);
    }
}

/// <summary>
/// Size 136 is the 8 bytes of FeatureEnabled at offset 0 plus 128 bytes for FeatureData starting at
/// offset 8.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 136)]
public unsafe struct StdVideoAV1Segmentation
{
    [FieldOffset(0)]
    public r FeatureEnabled;

    [FieldOffset(8)]
    public short_8_8 FeatureData;

    public StdVideoAV1Segmentation()
    {
        FeatureData = default;
    }

    /// <summary>
    /// Declares Size = 8 but only one Byte field, so it reserves 8 bytes of which FixedElementField
    /// names just the first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    public struct r
    {
        public Byte FixedElementField;
    }
}

/// <summary>
/// A 40-byte header: scalar fields in bytes 0 to 18, a reserved block up to byte 23, then two
/// 8-byte pointers at 24 and 32.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct StdVideoAV1SequenceHeader
{
    [FieldOffset(0)]
    public StdVideoAV1SequenceHeaderFlags Flags;

    [FieldOffset(4)]
    public StdVideoAV1Profile SeqProfile;

    [FieldOffset(8)]
    public Byte FrameWidthBitsMinus_1;

    [FieldOffset(9)]
    public Byte FrameHeightBitsMinus_1;

    [FieldOffset(10)]
    public UInt16 MaxFrameWidthMinus_1;

    [FieldOffset(12)]
    public UInt16 MaxFrameHeightMinus_1;

    [FieldOffset(14)]
    public Byte DeltaFrameIdLengthMinus_2;

    [FieldOffset(15)]
    public Byte AdditionalFrameIdLengthMinus_1;

    [FieldOffset(16)]
    public Byte OrderHintBitsMinus_1;

    [FieldOffset(17)]
    public Byte SeqForceIntegerMv;

    [FieldOffset(18)]
    public Byte SeqForceScreenContentTools;

    /// <summary>
    /// Five reserved bytes, 19 to 23, bring the next field to offset 24 so the pointers land on
    /// 8-byte boundaries.
    /// </summary>
    [FieldOffset(19)]
    public s Reserved1;

    /// <summary>
    /// Holds only an address; the pointed-to StdVideoAV1ColorConfig must stay valid in memory for
    /// as long as native code reads this header.
    /// </summary>
    [FieldOffset(24)]
    public StdVideoAV1ColorConfig* ColorConfig;

    [FieldOffset(32)]
    public StdVideoAV1TimingInfo* TimingInfo;

    public StdVideoAV1SequenceHeader()
    {
        Flags = default;
        SeqProfile = default;
        FrameWidthBitsMinus_1 = default;
        FrameHeightBitsMinus_1 = default;
        MaxFrameWidthMinus_1 = default;
        MaxFrameHeightMinus_1 = default;
        DeltaFrameIdLengthMinus_2 = default;
        AdditionalFrameIdLengthMinus_1 = default;
        OrderHintBitsMinus_1 = default;
        SeqForceIntegerMv = default;
        SeqForceScreenContentTools = default;
        ColorConfig = default;
        TimingInfo = default;
    }

    /// <summary>
    /// Sized to 5 bytes so that Reserved1 fills exactly the gap between byte 19 and the pointer at
    /// byte 24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 5)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    public struct s
    {
        public Byte FixedElementField;
    }
}

/// <summary>
/// Nineteen flags at bits 0 to 18 plus a reserved range, all sharing one 4-byte word.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
public unsafe struct StdVideoAV1SequenceHeaderFlags
{
    /// <summary>
    /// Every private field here aliases offset 0; each property picks out its own bit, so the index
    /// passed to BitFields, not the field used, decides which flag is read or written.
    /// </summary>
    [FieldOffset(0)]
    private Int32 _stillPicture;

    [FieldOffset(0)]
    private Int32 _reducedStillPictureHeader;

    [FieldOffset(0)]
    private Int32 _use_128x128Superblock;

    [FieldOffset(0)]
    private Int32 _enableFilterIntra;

    [FieldOffset(0)]
    private Int32 _enableIntraEdgeFilter;

    [FieldOffset(0)]
    private Int32 _enableInterintraCompound;

    [FieldOffset(0)]
    private Int32 _enableMaskedCompound;

    [FieldOffset(0)]
    private Int32 _enableWarpedMotion;

    [FieldOffset(0)]
    private Int32 _enableDualFilter;

    [FieldOffset(0)]
    private Int32 _enableOrderHint;

    [FieldOffset(0)]
    private Int32 _enableJntComp;

    [FieldOffset(0)]
    private Int32 _enableRefFrameMvs;

    [FieldOffset(0)]
    private Int32 _frameIdNumbersPresentFlag;

    [FieldOffset(0)]
    private Int32 _enableSuperres;

    [FieldOffset(0)]
    private Int32 _enableCdef;

    [FieldOffset(0)]
    private Int32 _enableRestoration;

    [FieldOffset(0)]
    private Int32 _filmGrainParamsPresent;

    [FieldOffset(0)]
    private Int32 _timingInfoPresentFlag;

    [FieldOffset(0)]
    private Int32 _initialDisplayDelayPresentFlag;

    [FieldOffset(0)]
    private Int32 _reserved;

    /// <summary>
    /// Twenty assignments to the same four bytes; the net effect is one zero word with every flag
    /// false.
    /// </summary>
    public StdVideoAV1SequenceHeaderFlags()
    {
        _stillPicture = default;
        _reducedStillPictureHeader = default;
        _use_128x128Superblock = default;
        _enableFilterIntra = default;
        _enableIntraEdgeFilter = default;
        _enableInterintraCompound = default;
        _enableMaskedCompound = default;
        _enableWarpedMotion = default;
        _enableDualFilter = default;
        _enableOrderHint = default;
        _enableJntComp = default;
        _enableRefFrameMvs = default;
        _frameIdNumbersPresentFlag = default;
        _enableSuperres = default;
        _enableCdef = default;
        _enableRestoration = default;
        _filmGrainParamsPresent = default;
        _timingInfoPresentFlag = default;
        _initialDisplayDelayPresentFlag = default;
        _reserved = default;
    }

    public Boolean StillPicture
    {
        // Flag indices run in declaration order from 0 here to 18 at
        // InitialDisplayDelayPresentFlag; giving two properties the same index would make them
        // read and write one shared bit.
        get => BitFields.HasFlag(_stillPicture, (Byte)0);
        set => BitFields.SetFlag(ref _stillPicture, (Byte)0, value);
    }

    public Boolean ReducedStillPictureHeader
    {
        get => BitFields.HasFlag(_reducedStillPictureHeader, (Byte)1);
        set => BitFields.SetFlag(ref _reducedStillPictureHeader, (Byte)1, value);
    }

    public Boolean Use_128x128Superblock
    {
        get => BitFields.HasFlag(_use_128x128Superblock, (Byte)2);
        set => BitFields.SetFlag(ref _use_128x128Superblock, (Byte)2, value);
    }

    public Boolean EnableFilterIntra
    {
        get => BitFields.HasFlag(_enableFilterIntra, (Byte)3);
        set => BitFields.SetFlag(ref _enableFilterIntra, (Byte)3, value);
    }

    public Boolean EnableIntraEdgeFilter
    {
        get => BitFields.HasFlag(_enableIntraEdgeFilter, (Byte)4);
        set => BitFields.SetFlag(ref _enableIntraEdgeFilter, (Byte)4, value);
    }

    public Boolean EnableInterintraCompound
    {
        get => BitFields.HasFlag(_enableInterintraCompound, (Byte)5);
        set => BitFields.SetFlag(ref _enableInterintraCompound, (Byte)5, value);
    }

    public Boolean EnableMaskedCompound
    {
        get => BitFields.HasFlag(_enableMaskedCompound, (Byte)6);
        set => BitFields.SetFlag(ref _enableMaskedCompound, (Byte)6, value);
    }

    public Boolean EnableWarpedMotion
    {
        get => BitFields.HasFlag(_enableWarpedMotion, (Byte)7);
        set => BitFields.SetFlag(ref _enableWarpedMotion, (Byte)7, value);
    }

    public Boolean EnableDualFilter
    {
        get => BitFields.HasFlag(_enableDualFilter, (Byte)8);
        set => BitFields.SetFlag(ref _enableDualFilter, (Byte)8, value);
    }

    public Boolean EnableOrderHint
    {
        get => BitFields.HasFlag(_enableOrderHint, (Byte)9);
        set => BitFields.SetFlag(ref _enableOrderHint, (Byte)9, value);
    }

    public Boolean EnableJntComp
    {
        get => BitFields.HasFlag(_enableJntComp, (Byte)10);
        set => BitFields.SetFlag(ref _enableJntComp, (Byte)10, value);
    }

    public Boolean EnableRefFrameMvs
    {
        get => BitFields.HasFlag(_enableRefFrameMvs, (Byte)11);
        set => BitFields.SetFlag(ref _enableRefFrameMvs, (Byte)11, value);
    }

    public Boolean FrameIdNumbersPresentFlag
    {
        get => BitFields.HasFlag(_frameIdNumbersPresentFlag, (Byte)12);
        set => BitFields.SetFlag(ref _frameIdNumbersPresentFlag, (Byte)12, value);
    }

    public Boolean EnableSuperres
    {
        get => BitFields.HasFlag(_enableSuperres, (Byte)13);
        set => BitFields.SetFlag(ref _enableSuperres, (Byte)13, value);
    }

    public Boolean EnableCdef
    {
        get => BitFields.HasFlag(_enableCdef, (Byte)14);
        set => BitFields.SetFlag(ref _enableCdef, (Byte)14, value);
    }

    public Boolean EnableRestoration
    {
        get => BitFields.HasFlag(_enableRestoration, (Byte)15);
        set => BitFields.SetFlag(ref _enableRestoration, (Byte)15, value);
    }

    public Boolean FilmGrainParamsPresent
    {
        get => BitFields.HasFlag(_filmGrainParamsPresent, (Byte)16);
        set => BitFields.SetFlag(ref _filmGrainParamsPresent, (Byte)16, value);
    }

    public Boolean TimingInfoPresentFlag
    {
        get => BitFields.HasFlag(_timingInfoPresentFlag, (Byte)17);
        set => BitFields.SetFlag(ref _timingInfoPresentFlag, (Byte)17, value);
    }

    public Boolean InitialDisplayDelayPresentFlag
    {
        get => BitFields.HasFlag(_initialDisplayDelayPresentFlag, (Byte)18);
        set => BitFields.SetFlag(ref _initialDisplayDelayPresentFlag, (Byte)18, value);
    }

    public Int32 Reserved
    {
        // Starts at bit 19, just past the last flag; 19 plus 13 is 32, so the range runs to the
        // top of the word.
        get => BitFields.ExtractRange(_reserved, (Byte)19, (Byte)13);
        set => BitFields.SetRange(ref _reserved, (Byte)19, (Byte)13, value);
    }
}

/// <summary>
/// A 48-byte block: scalar fields in bytes 0 to 8, seven reserved bytes, then four 8-byte pointers
/// at 16, 24, 32 and 40.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct StdVideoAV1TileInfo
{
    [FieldOffset(0)]
    public StdVideoAV1TileInfoFlags Flags;

    [FieldOffset(4)]
    public Byte TileCols;

    [FieldOffset(5)]
    public Byte TileRows;

    [FieldOffset(6)]
    public UInt16 ContextUpdateTileId;

    [FieldOffset(8)]
    public Byte TileSizeBytesMinus_1;

    /// <summary>
    /// Seven reserved bytes, 9 to 15, align MiColStarts to offset 16.
    /// </summary>
    [FieldOffset(9)]
    public t Reserved1;

    /// <summary>
    /// These four fields hold addresses of UInt16 arrays kept elsewhere; the arrays must stay valid
    /// while native code reads this structure.
    /// </summary>
    [FieldOffset(16)]
    public UInt16* MiColStarts;

    [FieldOffset(24)]
    public UInt16* MiRowStarts;

    [FieldOffset(32)]
    public UInt16* WidthInSbsMinus1;

    [FieldOffset(40)]
    public UInt16* HeightInSbsMinus1;

    public StdVideoAV1TileInfo()
    {
        Flags = default;
        TileCols = default;
        TileRows = default;
        ContextUpdateTileId = default;
        TileSizeBytesMinus_1 = default;
        MiColStarts = default;
        MiRowStarts = default;
        WidthInSbsMinus1 = default;
        HeightInSbsMinus1 = default;
    }

    /// <summary>
    /// Sized to 7 bytes so Reserved1 ends exactly where MiColStarts begins.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 7)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    public struct t
    {
        public Byte FixedElementField;
    }
}

/// <summary>
/// One flag at bit 0 and a reserved range in a single 4-byte word.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
public unsafe struct StdVideoAV1TileInfoFlags
{
    [FieldOffset(0)]
    private Int32 _uniformTileSpacingFlag;

    [FieldOffset(0)]
    private Int32 _reserved;

    public StdVideoAV1TileInfoFlags()
    {
        _uniformTileSpacingFlag = default;
        _reserved = default;
    }

    public Boolean UniformTileSpacingFlag
    {
        get => BitFields.HasFlag(_uniformTileSpacingFlag, (Byte)0);
        set => BitFields.SetFlag(ref _uniformTileSpacingFlag, (Byte)0, value);
    }

    public Int32 Reserved
    {
        // Begins at bit 1, just above the only flag; 1 plus 31 covers the rest of the 32-bit word.
        get => BitFields.ExtractRange(_reserved, (Byte)1, (Byte)31);
        set => BitFields.SetRange(ref _reserved, (Byte)1, (Byte)31, value);
    }
}

/// <summary>
/// Flag word followed by three Int32 values at 4-byte steps, totalling 16 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe struct StdVideoAV1TimingInfo
{
    [FieldOffset(0)]
    public StdVideoAV1TimingInfoFlags Flags;

    [FieldOffset(4)]
    public Int32 NumUnitsInDisplayTick;

    [FieldOffset(8)]
    public Int32 TimeScale;

    [FieldOffset(12)]
    public Int32 NumTicksPerPictureMinus_1;

    public StdVideoAV1TimingInfo()
    {
        Flags = default;
        NumUnitsInDisplayTick = default;
        TimeScale = default;
        NumTicksPerPictureMinus_1 = default;
    }
}

/// <summary>
/// One flag at bit 0 and a reserved range in a single 4-byte word, like the tile info flags.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
public unsafe struct StdVideoAV1TimingInfoFlags
{
    [FieldOffset(0)]
    private Int32 _equalPictureInterval;

    [FieldOffset(0)]
    private Int32 _reserved;

    public StdVideoAV1TimingInfoFlags()
    {
        _equalPictureInterval = default;
        _reserved = default;
    }

    /// <summary>
    /// Both private fields alias offset 0, so this bit shares its word with the reserved range from
    /// bit 1 upward.
    /// </summary>
    public Boolean EqualPictureInterval
    {
        get => BitFields.HasFlag(_equalPictureInterval, (Byte)0);
        set => BitFields.SetFlag(ref _equalPictureInterval, (Byte)0, value);
    }

    public Int32 Reserved
    {
        get => BitFields.ExtractRange(_reserved, (Byte)1, (Byte)31);
        set => BitFields.SetRange(ref _reserved, (Byte)1, (Byte)31, value);
    }
}

/// <summary>
/// A 136-byte picture block: scalar and array fields fill bytes 0 to 71, then eight 8-byte pointers
/// fill bytes 72 to 135.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 136)]
public unsafe struct StdVideoDecodeAV1PictureInfo
{
    [FieldOffset(0)]
    public StdVideoDecodeAV1PictureInfoFlags Flags;

    [FieldOffset(4)]
    public StdVideoAV1FrameType FrameType;

    [FieldOffset(8)]
    public Int32 CurrentFrameId;

    [FieldOffset(12)]
    public Byte OrderHint;

    [FieldOffset(13)]
    public Byte PrimaryRefFrame;

    [FieldOffset(14)]
    public Byte RefreshFrameFlags;

    [FieldOffset(15)]
    public Byte Reserved1;

    [FieldOffset(16)]
    public StdVideoAV1InterpolationFilter InterpolationFilter;

    [FieldOffset(20)]
    public StdVideoAV1TxMode TxMode;

    [FieldOffset(24)]
    public Byte DeltaQRes;

    [FieldOffset(25)]
    public Byte DeltaLfRes;

    /// <summary>
    /// Two bytes at 26 and 27, so CodedDenom follows at 28.
    /// </summary>
    [FieldOffset(26)]
    public byte2 SkipModeFrame;

    [FieldOffset(28)]
    public Byte CodedDenom;

    /// <summary>
    /// Three reserved bytes, 29 to 31, bring OrderHints to offset 32.
    /// </summary>
    [FieldOffset(29)]
    public byte3 Reserved2;

    /// <summary>
    /// Eight bytes at 32 to 39; ExpectedFrameId then starts at 40.
    /// </summary>
    [FieldOffset(32)]
    public v OrderHints;

    /// <summary>
    /// Thirty-two bytes at 40 to 71, which places TileInfo at offset 72.
    /// </summary>
    [FieldOffset(40)]
    public u ExpectedFrameId;

    /// <summary>
    /// Each pointer from here on refers to a structure held elsewhere that must stay valid while
    /// native code reads this picture info; a null pointer is what the constructor leaves.
    /// </summary>
    [FieldOffset(72)]
    public StdVideoAV1TileInfo* TileInfo;

    [FieldOffset(80)]
    public StdVideoAV1Quantization* Quantization;

    [FieldOffset(88)]
    public StdVideoAV1Segmentation* Segmentation;

    [FieldOffset(96)]
    public StdVideoAV1LoopFilter* LoopFilter;

    [FieldOffset(104)]
    public StdVideoAV1CDEF* CDEF;

    [FieldOffset(112)]
    public StdVideoAV1LoopRestoration* LoopRestoration;

    [FieldOffset(120)]
    public StdVideoAV1GlobalMotion* GlobalMotion;

    [FieldOffset(128)]
    public StdVideoAV1FilmGrain* FilmGrain;

    public StdVideoDecodeAV1PictureInfo()
    {
        Flags = default;
        FrameType = default;
        CurrentFrameId = default;
        OrderHint = default;
        PrimaryRefFrame = default;
        RefreshFrameFlags = default;
        Reserved1 = default;
        InterpolationFilter = default;
        TxMode = default;
        DeltaQRes = default;
        DeltaLfRes = default;
        SkipModeFrame = default;
        CodedDenom = default;
        Reserved2 = default;
        TileInfo = default;
        Quantization = default;
        Segmentation = default;
        LoopFilter = default;
        CDEF = default;
        LoopRestoration = default;
        GlobalMotion = default;
        FilmGrain = default;
    }

    /// <summary>
    /// Declares Size = 32 around one Int32 field, reserving room for eight Int32 values of which
    /// FixedElementField names only the first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    public struct u
    {
        public Int32 FixedElementField;
    }

    /// <summary>
    /// Declares Size = 8 around one Byte field, reserving eight bytes of which FixedElementField
    /// names only the first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    public struct v
    {
        public Byte FixedElementField;
    }
}
