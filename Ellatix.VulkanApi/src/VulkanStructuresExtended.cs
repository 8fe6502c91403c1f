/*
 * Declares structs with explicit byte offsets and fixed total sizes, so they can be passed to
 * native video encode and decode calls as raw memory. They cover VP9 decode picture flags, AV1
 * encode decoder-model, operating-point, picture and reference data, and H.264 encode picture
 * data. Each flags struct packs its booleans into one 32-bit word. Every private field in a flags
 * struct sits at offset 0, so each property reads or writes one bit of the same int through
 * BitFields. Parent structs embed these flags words at offset 0 and hold pointers to further
 * structs that the caller fills and keeps alive. Parameterless constructors set scalar fields to
 * zero, pointers to null and enum fields to named members.
 */
namespace Ellatix.VulkanApi
{
	using System;
	using System.Runtime;
	using System.Runtime.InteropServices;
	using System.Runtime.Versioning;
	using System.Runtime.CompilerServices;
	using Ellatix.Numerics;

	/// <summary>
	/// Four bytes in total: eight single-bit properties at bits 0 to 7 and Reserved over the
	/// remaining 24 bits, all views of one shared int.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	public unsafe struct StdVideoDecodeVP9PictureInfoFlags
	{
		/// <summary>
		/// Every private field in this struct is at offset 0, so they are all the same int, and a
		/// bit set through one field is seen through every other field. Properties differ only in
		/// the bit index they pass. The getters are readonly, so reading a flag from a readonly
		/// instance does not force a defensive copy.
		/// </summary>
		[FieldOffset(0)]
		private int _errorResilientMode;
		///<summary><para>Bit 0.</para></summary>
		public bool ErrorResilientMode { readonly get => BitFields.HasFlag(_errorResilientMode, 0); set => BitFields.SetFlag(ref _errorResilientMode, 0, @value); }
		[FieldOffset(0)]
		private int _intraOnly;
		///<summary><para>Bit 1.</para></summary>
		public bool IntraOnly { readonly get => BitFields.HasFlag(_intraOnly, 1); set => BitFields.SetFlag(ref _intraOnly, 1, @value); }
		[FieldOffset(0)]
		private int _allowHighPrecisionMv;
		///<summary><para>Bit 2.</para></summary>
		public bool AllowHighPrecisionMv { readonly get => BitFields.HasFlag(_allowHighPrecisionMv, 2); set => BitFields.SetFlag(ref _allowHighPrecisionMv, 2, @value); }
		[FieldOffset(0)]
		private int _refreshFrameContext;
		///<summary><para>Bit 3.</para></summary>
		public bool RefreshFrameContext { readonly get => BitFields.HasFlag(_refreshFrameContext, 3); set => BitFields.SetFlag(ref _refreshFrameContext, 3, @value); }
		[FieldOffset(0)]
		private int _frameParallelDecodingMode;
		///<summary><para>Bit 4.</para></summary>
		public bool FrameParallelDecodingMode { readonly get => BitFields.HasFlag(_frameParallelDecodingMode, 4); set => BitFields.SetFlag(ref _frameParallelDecodingMode, 4, @value); }
		[FieldOffset(0)]
		private int _segmentationEnabled;
		///<summary><para>Bit 5.</para></summary>
		public bool SegmentationEnabled { readonly get => BitFields.HasFlag(_segmentationEnabled, 5); set => BitFields.SetFlag(ref _segmentationEnabled, 5, @value); }
		[FieldOffset(0)]
		private int _showFrame;
		///<summary><para>Bit 6.</para></summary>
		public bool ShowFrame { readonly get => BitFields.HasFlag(_showFrame, 6); set => BitFields.SetFlag(ref _showFrame, 6, @value); }
		[FieldOffset(0)]
		private int _usePrevFrameMvs;
		///<summary><para>Bit 7.</para></summary>
		public bool UsePrevFrameMvs { readonly get => BitFields.HasFlag(_usePrevFrameMvs, 7); set => BitFields.SetFlag(ref _usePrevFrameMvs, 7, @value); }
		/// <summary>
		/// Reserved uses start bit 8 and length 24, and 8 + 24 reaches bit 31, so the eight flags
		/// and this range account for the whole word; the setter passes the same start and length
		/// as the getter.
		/// </summary>
		[FieldOffset(0)]
		private int _reserved;
		///<summary><para>Bits 8 to 31.</para></summary>
		public int Reserved { readonly get => BitFields.ExtractRange(_reserved, 8, 24); set => BitFields.SetRange(ref _reserved, 8, 24, @value); }
		/// <summary><inheritdoc cref="StdVideoDecodeVP9PictureInfoFlags"/></summary>
		public StdVideoDecodeVP9PictureInfoFlags()
		{
			// These nine assignments all write the same four bytes, so their order has no effect;
			// the word ends up zero, with every flag false and Reserved 0.
			_errorResilientMode = 0;
			_intraOnly = 0;
			_allowHighPrecisionMv = 0;
			_refreshFrameContext = 0;
			_frameParallelDecodingMode = 0;
			_segmentationEnabled = 0;
			_showFrame = 0;
			_usePrevFrameMvs = 0;
			_reserved = 0;
		}
	}

	/// <summary>
	/// Eight bytes: three single-byte fields at offsets 0 to 2, then Reserved1 at offset 3, so the
	/// int at offset 4 follows with no unnamed byte before it.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	public unsafe struct StdVideoEncodeAV1DecoderModelInfo
	{
		[FieldOffset(0)]
		public byte BufferDelayLengthMinus_1;
		[FieldOffset(1)]
		public byte BufferRemovalTimeLengthMinus_1;
		[FieldOffset(2)]
		public byte FramePresentationTimeLengthMinus_1;
		[FieldOffset(3)]
		public byte Reserved1;
		/// <summary>
		/// NumUnitsInDecodingTick occupies bytes 4 to 7, ending exactly at the declared size of 8.
		/// </summary>
		[FieldOffset(4)]
		public int NumUnitsInDecodingTick;
		/// <summary><inheritdoc cref="StdVideoEncodeAV1DecoderModelInfo"/></summary>
		public StdVideoEncodeAV1DecoderModelInfo()
		{
			// Zero is written to every field, Reserved1 included, so a new instance carries no
			// leftover bytes into native code.
			BufferDelayLengthMinus_1 = 0;
			BufferRemovalTimeLengthMinus_1 = 0;
			FramePresentationTimeLengthMinus_1 = 0;
			Reserved1 = 0;
			NumUnitsInDecodingTick = 0;
		}
	}

	/// <summary>
	/// Two bytes, TemporalId at 0 and SpatialId at 1, with no padding; the ExtensionHeader pointer
	/// fields in the AV1 picture and reference structs point at instances of this struct.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 2)]
	public unsafe struct StdVideoEncodeAV1ExtensionHeader
	{
		[FieldOffset(0)]
		public byte TemporalId;
		[FieldOffset(1)]
		public byte SpatialId;
		/// <summary><inheritdoc cref="StdVideoEncodeAV1ExtensionHeader"/></summary>
		public StdVideoEncodeAV1ExtensionHeader()
		{
			TemporalId = 0;
			SpatialId = 0;
		}
	}

	/// <summary>
	/// Twenty bytes: the flags word at 0 to 3, OperatingPointIdc at 4 to 5, single bytes at 6 and
	/// 7, ints at 8 to 11 and 12 to 15, and InitialDisplayDelayMinus_1 at 16, which leaves bytes 17
	/// to 19 with no field.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 20)]
	public unsafe struct StdVideoEncodeAV1OperatingPointInfo
	{
		/// <summary>
		/// Flags is the 4-byte word of StdVideoEncodeAV1OperatingPointInfoFlags, which exactly
		/// fills the space before OperatingPointIdc at offset 4.
		/// </summary>
		[FieldOffset(0)]
		public StdVideoEncodeAV1OperatingPointInfoFlags Flags;
		[FieldOffset(4)]
		public ushort OperatingPointIdc;
		[FieldOffset(6)]
		public byte SeqLevelIdx;
		[FieldOffset(7)]
		public byte SeqTier;
		[FieldOffset(8)]
		public int DecoderBufferDelay;
		[FieldOffset(12)]
		public int EncoderBufferDelay;
		[FieldOffset(16)]
		public byte InitialDisplayDelayMinus_1;
		/// <summary><inheritdoc cref="StdVideoEncodeAV1OperatingPointInfo"/></summary>
		public StdVideoEncodeAV1OperatingPointInfo()
		{
			// Assigning default gives an all-zero flags word without running the flags struct's
			// parameterless constructor; here both routes give the same zero bits.
			Flags = default;
			OperatingPointIdc = 0;
			SeqLevelIdx = 0;
			SeqTier = 0;
			DecoderBufferDelay = 0;
			EncoderBufferDelay = 0;
			InitialDisplayDelayMinus_1 = 0;
		}
	}

	/// <summary>
	/// Three single-bit flags at bits 0 to 2 and Reserved over bits 3 to 31, all read from one int
	/// shared at offset 0.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	public unsafe struct StdVideoEncodeAV1OperatingPointInfoFlags
	{
		[FieldOffset(0)]
		private int _decoderModelPresentForThisOp;
		///<summary><para>Bit 0.</para></summary>
		public bool DecoderModelPresentForThisOp { readonly get => BitFields.HasFlag(_decoderModelPresentForThisOp, 0); set => BitFields.SetFlag(ref _decoderModelPresentForThisOp, 0, @value); }
		[FieldOffset(0)]
		private int _lowDelayModeFlag;
		///<summary><para>Bit 1.</para></summary>
		public bool LowDelayModeFlag { readonly get => BitFields.HasFlag(_lowDelayModeFlag, 1); set => BitFields.SetFlag(ref _lowDelayModeFlag, 1, @value); }
		[FieldOffset(0)]
		private int _initialDisplayDelayPresentForThisOp;
		///<summary><para>Bit 2.</para></summary>
		public bool InitialDisplayDelayPresentForThisOp { readonly get => BitFields.HasFlag(_initialDisplayDelayPresentForThisOp, 2); set => BitFields.SetFlag(ref _initialDisplayDelayPresentForThisOp, 2, @value); }
		/// <summary>
		/// Start 3 plus length 29 equals 32, so Reserved and the three flag bits cover the whole
		/// word without overlapping.
		/// </summary>
		[FieldOffset(0)]
		private int _reserved;
		///<summary><para>Bits 3 to 31.</para></summary>
		public int Reserved { readonly get => BitFields.ExtractRange(_reserved, 3, 29); set => BitFields.SetRange(ref _reserved, 3, 29, @value); }
		/// <summary><inheritdoc cref="StdVideoEncodeAV1OperatingPointInfoFlags"/></summary>
		public StdVideoEncodeAV1OperatingPointInfoFlags()
		{
			// The four assignments target the same int, so the word is simply zeroed.
			_decoderModelPresentForThisOp = 0;
			_lowDelayModeFlag = 0;
			_initialDisplayDelayPresentForThisOp = 0;
			_reserved = 0;
		}
	}

	/// <summary>
	/// 152 bytes: scalar fields and inline arrays fill offsets 0 to 79, and nine pointer fields
	/// follow from 80 in 8-byte steps, so the last one, at 144, ends at 144 + 8 = 152.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 152)]
	public unsafe struct StdVideoEncodeAV1PictureInfo
	{
		[FieldOffset(0)]
		public StdVideoEncodeAV1PictureInfoFlags Flags;
		/// <summary>
		/// FrameType gets the 4-byte slot from 4 to 7, as InterpolationFilter at 24 and TxMode at
		/// 28 do, judging by the 4-byte steps between their offsets.
		/// </summary>
		[FieldOffset(4)]
		public StdVideoAV1FrameType FrameType;
		[FieldOffset(8)]
		public int FramePresentationTime;
		[FieldOffset(12)]
		public int CurrentFrameId;
		[FieldOffset(16)]
		public byte OrderHint;
		[FieldOffset(17)]
		public byte PrimaryRefFrame;
		[FieldOffset(18)]
		public byte RefreshFrameFlags;
		[FieldOffset(19)]
		public byte CodedDenom;
		[FieldOffset(20)]
		public ushort RenderWidthMinus_1;
		[FieldOffset(22)]
		public ushort RenderHeightMinus_1;
		[FieldOffset(24)]
		public StdVideoAV1InterpolationFilter InterpolationFilter;
		[FieldOffset(28)]
		public StdVideoAV1TxMode TxMode;
		/// <summary>
		/// DeltaQRes and DeltaLfRes are single bytes at 32 and 33, so RefOrderHint can begin at 34.
		/// </summary>
		[FieldOffset(32)]
		public byte DeltaQRes;
		[FieldOffset(33)]
		public byte DeltaLfRes;
		/// <summary>
		/// RefOrderHint is an inline array of 8 bytes stored inside the struct at offsets 34 to 41,
		/// so RefFrameIdx begins at 42; fixed buffers like this need the unsafe context the struct
		/// declares.
		/// </summary>
		[FieldOffset(34)]
		public fixed byte RefOrderHint[8];
		/// <summary>
		/// Seven bytes, 42 to 48; Reserved1 then takes 49 to 51, so DeltaFrameIdMinus_1 starts at
		/// 52.
		/// </summary>
		[FieldOffset(42)]
		public fixed byte RefFrameIdx[7];
		[FieldOffset(49)]
		public byte3 Reserved1;
		/// <summary>
		/// Seven ints at 4 bytes each take 28 bytes, 52 to 79, which is why TileInfo begins at 80.
		/// </summary>
		[FieldOffset(52)]
		public fixed int DeltaFrameIdMinus_1[7];
		/// <summary>
		/// The pointer fields store only addresses: this struct never allocates or frees what they
		/// point to. The caller must keep each target alive, at a fixed address, for as long as
		/// native code may read this struct.
		/// </summary>
		[FieldOffset(80)]
		public StdVideoAV1TileInfo* TileInfo;
		[FieldOffset(88)]
		public StdVideoAV1Quantization* Quantization;
		[FieldOffset(96)]
		public StdVideoAV1Segmentation* Segmentation;
		[FieldOffset(104)]
		public StdVideoAV1LoopFilter* LoopFilter;
		[FieldOffset(112)]
		public StdVideoAV1CDEF* CDEF;
		[FieldOffset(120)]
		public StdVideoAV1LoopRestoration* LoopRestoration;
		[FieldOffset(128)]
		public StdVideoAV1GlobalMotion* GlobalMotion;
		[FieldOffset(136)]
		public StdVideoEncodeAV1ExtensionHeader* ExtensionHeader;
		/// <summary>
		/// BufferRemovalTimes is a bare int pointer; no element count is stored alongside it in
		/// this struct.
		/// </summary>
		[FieldOffset(144)]
		public int* BufferRemovalTimes;
		/// <summary><inheritdoc cref="StdVideoEncodeAV1PictureInfo"/></summary>
		public StdVideoEncodeAV1PictureInfo()
		{
			// Flags is set with default, giving an all-zero word without running the flags
			// constructor.
			Flags = default;
			// FrameType, InterpolationFilter and TxMode are set to named members. The other scalar
			// fields start at zero and the pointers at null, so a new instance begins as Key,
			// Eighttap and Only4X4.
			FrameType = StdVideoAV1FrameType.Key;
			FramePresentationTime = 0;
			CurrentFrameId = 0;
			OrderHint = 0;
			PrimaryRefFrame = 0;
			RefreshFrameFlags = 0;
			CodedDenom = 0;
			RenderWidthMinus_1 = 0;
			RenderHeightMinus_1 = 0;
			InterpolationFilter = StdVideoAV1InterpolationFilter.Eighttap;
			TxMode = StdVideoAV1TxMode.Only4X4;
			DeltaQRes = 0;
			DeltaLfRes = 0;
			// Reserved1 is set with default, which gives zero bytes at offsets 49 to 51.
			Reserved1 = default;
			// Every pointer starts null and stays null until the caller assigns an address. The
			// three fixed arrays are not assigned here, since a fixed buffer cannot be assigned as
			// a whole.
			TileInfo = default;
			Quantization = default;
			Segmentation = default;
			LoopFilter = default;
			CDEF = default;
			LoopRestoration = default;
			GlobalMotion = default;
			ExtensionHeader = default;
			BufferRemovalTimes = default;
		}
	}

	/// <summary>
	/// Twenty-nine single-bit flags at bits 0 to 28 and a 3-bit Reserved at 29 to 31, all stored in
	/// one int at offset 0.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	public unsafe struct StdVideoEncodeAV1PictureInfoFlags
	{
		/// <summary>
		/// As in the other flags structs, every private field shares offset 0, and only the bit
		/// index passed to BitFields picks which flag a property touches; two properties given the
		/// same index would read and write the same bit.
		/// </summary>
		[FieldOffset(0)]
		private int _errorResilientMode;
		///<summary><para>Bit 0.</para></summary>
		public bool ErrorResilientMode { readonly get => BitFields.HasFlag(_errorResilientMode, 0); set => BitFields.SetFlag(ref _errorResilientMode, 0, @value); }
		[FieldOffset(0)]
		private int _disableCdfUpdate;
		///<summary><para>Bit 1.</para></summary>
		public bool DisableCdfUpdate { readonly get => BitFields.HasFlag(_disableCdfUpdate, 1); set => BitFields.SetFlag(ref _disableCdfUpdate, 1, @value); }
		[FieldOffset(0)]
		private int _useSuperres;
		///<summary><para>Bit 2.</para></summary>
		public bool UseSuperres { readonly get => BitFields.HasFlag(_useSuperres, 2); set => BitFields.SetFlag(ref _useSuperres, 2, @value); }
		[FieldOffset(0)]
		private int _renderAndFrameSizeDifferent;
		///<summary><para>Bit 3.</para></summary>
		public bool RenderAndFrameSizeDifferent { readonly get => BitFields.HasFlag(_renderAndFrameSizeDifferent, 3); set => BitFields.SetFlag(ref _renderAndFrameSizeDifferent, 3, @value); }
		[FieldOffset(0)]
		private int _allowScreenContentTools;
		///<summary><para>Bit 4.</para></summary>
		public bool AllowScreenContentTools { readonly get => BitFields.HasFlag(_allowScreenContentTools, 4); set => BitFields.SetFlag(ref _allowScreenContentTools, 4, @value); }
		[FieldOffset(0)]
		private int _isFilterSwitchable;
		///<summary><para>Bit 5.</para></summary>
		public bool IsFilterSwitchable { readonly get => BitFields.HasFlag(_isFilterSwitchable, 5); set => BitFields.SetFlag(ref _isFilterSwitchable, 5, @value); }
		[FieldOffset(0)]
		private int _forceIntegerMv;
		///<summary><para>Bit 6.</para></summary>
		public bool ForceIntegerMv { readonly get => BitFields.HasFlag(_forceIntegerMv, 6); set => BitFields.SetFlag(ref _forceIntegerMv, 6, @value); }
		[FieldOffset(0)]
		private int _frameSizeOverrideFlag;
		///<summary><para>Bit 7.</para></summary>
		public bool FrameSizeOverrideFlag { readonly get => BitFields.HasFlag(_frameSizeOverrideFlag, 7); set => BitFields.SetFlag(ref _frameSizeOverrideFlag, 7, @value); }
		[FieldOffset(0)]
		private int _bufferRemovalTimePresentFlag;
		///<summary><para>Bit 8.</para></summary>
		public bool BufferRemovalTimePresentFlag { readonly get => BitFields.HasFlag(_bufferRemovalTimePresentFlag, 8); set => BitFields.SetFlag(ref _bufferRemovalTimePresentFlag, 8, @value); }
		[FieldOffset(0)]
		private int _allowIntrabc;
		///<summary><para>Bit 9.</para></summary>
		public bool AllowIntrabc { readonly get => BitFields.HasFlag(_allowIntrabc, 9); set => BitFields.SetFlag(ref _allowIntrabc, 9, @value); }
		[FieldOffset(0)]
		private int _frameRefsShortSignaling;
		///<summary><para>Bit 10.</para></summary>
		public bool FrameRefsShortSignaling { readonly get => BitFields.HasFlag(_frameRefsShortSignaling, 10); set => BitFields.SetFlag(ref _frameRefsShortSignaling, 10, @value); }
		[FieldOffset(0)]
		private int _allowHighPrecisionMv;
		///<summary><para>Bit 11.</para></summary>
		public bool AllowHighPrecisionMv { readonly get => BitFields.HasFlag(_allowHighPrecisionMv, 11); set => BitFields.SetFlag(ref _allowHighPrecisionMv, 11, @value); }
		[FieldOffset(0)]
		private int _isMotionModeSwitchable;
		///<summary><para>Bit 12.</para></summary>
		public bool IsMotionModeSwitchable { readonly get => BitFields.HasFlag(_isMotionModeSwitchable, 12); set => BitFields.SetFlag(ref _isMotionModeSwitchable, 12, @value); }
		[FieldOffset(0)]
		private int _useRefFrameMvs;
		///<summary><para>Bit 13.</para></summary>
		public bool UseRefFrameMvs { readonly get => BitFields.HasFlag(_useRefFrameMvs, 13); set => BitFields.SetFlag(ref _useRefFrameMvs, 13, @value); }
		[FieldOffset(0)]
		private int _disableFrameEndUpdateCdf;
		///<summary><para>Bit 14.</para></summary>
		public bool DisableFrameEndUpdateCdf { readonly get => BitFields.HasFlag(_disableFrameEndUpdateCdf, 14); set => BitFields.SetFlag(ref _disableFrameEndUpdateCdf, 14, @value); }
		[FieldOffset(0)]
		private int _allowWarpedMotion;
		///<summary><para>Bit 15.</para></summary>
		public bool AllowWarpedMotion { readonly get => BitFields.HasFlag(_allowWarpedMotion, 15); set => BitFields.SetFlag(ref _allowWarpedMotion, 15, @value); }
		[FieldOffset(0)]
		private int _reducedTxSet;
		///<summary><para>Bit 16.</para></summary>
		public bool ReducedTxSet { readonly get => BitFields.HasFlag(_reducedTxSet, 16); set => BitFields.SetFlag(ref _reducedTxSet, 16, @value); }
		[FieldOffset(0)]
		private int _skipModePresent;
		///<summary><para>Bit 17.</para></summary>
		public bool SkipModePresent { readonly get => BitFields.HasFlag(_skipModePresent, 17); set => BitFields.SetFlag(ref _skipModePresent, 17, @value); }
		[FieldOffset(0)]
		private int _deltaQPresent;
		///<summary><para>Bit 18.</para></summary>
		public bool DeltaQPresent { readonly get => BitFields.HasFlag(_deltaQPresent, 18); set => BitFields.SetFlag(ref _deltaQPresent, 18, @value); }
		[FieldOffset(0)]
		private int _deltaLfPresent;
		///<summary><para>Bit 19.</para></summary>
		public bool DeltaLfPresent { readonly get => BitFields.HasFlag(_deltaLfPresent, 19); set => BitFields.SetFlag(ref _deltaLfPresent, 19, @value); }
		[FieldOffset(0)]
		private int _deltaLfMulti;
		///<summary><para>Bit 20.</para></summary>
		public bool DeltaLfMulti { readonly get => BitFields.HasFlag(_deltaLfMulti, 20); set => BitFields.SetFlag(ref _deltaLfMulti, 20, @value); }
		[FieldOffset(0)]
		private int _segmentationEnabled;
		///<summary><para>Bit 21.</para></summary>
		public bool SegmentationEnabled { readonly get => BitFields.HasFlag(_segmentationEnabled, 21); set => BitFields.SetFlag(ref _segmentationEnabled, 21, @value); }
		[FieldOffset(0)]
		private int _segmentationUpdateMap;
		///<summary><para>Bit 22.</para></summary>
		public bool SegmentationUpdateMap { readonly get => BitFields.HasFlag(_segmentationUpdateMap, 22); set => BitFields.SetFlag(ref _segmentationUpdateMap, 22, @value); }
		[FieldOffset(0)]
		private int _segmentationTemporalUpdate;
		///<summary><para>Bit 23.</para></summary>
		public bool SegmentationTemporalUpdate { readonly get => BitFields.HasFlag(_segmentationTemporalUpdate, 23); set => BitFields.SetFlag(ref _segmentationTemporalUpdate, 23, @value); }
		[FieldOffset(0)]
		private int _segmentationUpdateData;
		///<summary><para>Bit 24.</para></summary>
		public bool SegmentationUpdateData { readonly get => BitFields.HasFlag(_segmentationUpdateData, 24); set => BitFields.SetFlag(ref _segmentationUpdateData, 24, @value); }
		[FieldOffset(0)]
		private int _usesLr;
		///<summary><para>Bit 25.</para></summary>
		public bool UsesLr { readonly get => BitFields.HasFlag(_usesLr, 25); set => BitFields.SetFlag(ref _usesLr, 25, @value); }
		[FieldOffset(0)]
		private int _usesChromaLr;
		///<summary><para>Bit 26.</para></summary>
		public bool UsesChromaLr { readonly get => BitFields.HasFlag(_usesChromaLr, 26); set => BitFields.SetFlag(ref _usesChromaLr, 26, @value); }
		[FieldOffset(0)]
		private int _showFrame;
		///<summary><para>Bit 27.</para></summary>
		public bool ShowFrame { readonly get => BitFields.HasFlag(_showFrame, 27); set => BitFields.SetFlag(ref _showFrame, 27, @value); }
		[FieldOffset(0)]
		private int _showableFrame;
		///<summary><para>Bit 28.</para></summary>
		public bool ShowableFrame { readonly get => BitFields.HasFlag(_showableFrame, 28); set => BitFields.SetFlag(ref _showableFrame, 28, @value); }
		/// <summary>
		/// Reserved starts at bit 29 with length 3, and 29 + 3 = 32, so the top three bits are its
		/// whole range.
		/// </summary>
		[FieldOffset(0)]
		private int _reserved;
		///<summary><para>Bits 29 to 31.</para></summary>
		public int Reserved { readonly get => BitFields.ExtractRange(_reserved, 29, 3); set => BitFields.SetRange(ref _reserved, 29, 3, @value); }
		/// <summary><inheritdoc cref="StdVideoEncodeAV1PictureInfoFlags"/></summary>
		public StdVideoEncodeAV1PictureInfoFlags()
		{
			// All thirty assignments write the same four bytes; the result is one zeroed word, the
			// same as assigning default.
			_errorResilientMode = 0;
			_disableCdfUpdate = 0;
			_useSuperres = 0;
			_renderAndFrameSizeDifferent = 0;
			_allowScreenContentTools = 0;
			_isFilterSwitchable = 0;
			_forceIntegerMv = 0;
			_frameSizeOverrideFlag = 0;
			_bufferRemovalTimePresentFlag = 0;
			_allowIntrabc = 0;
			_frameRefsShortSignaling = 0;
			_allowHighPrecisionMv = 0;
			_isMotionModeSwitchable = 0;
			_useRefFrameMvs = 0;
			_disableFrameEndUpdateCdf = 0;
			_allowWarpedMotion = 0;
			_reducedTxSet = 0;
			_skipModePresent = 0;
			_deltaQPresent = 0;
			_deltaLfPresent = 0;
			_deltaLfMulti = 0;
			_segmentationEnabled = 0;
			_segmentationUpdateMap = 0;
			_segmentationTemporalUpdate = 0;
			_segmentationUpdateData = 0;
			_usesLr = 0;
			_usesChromaLr = 0;
			_showFrame = 0;
			_showableFrame = 0;
			_reserved = 0;
		}
	}

	/// <summary>
	/// 24 bytes: flags at 0, RefFrameId at 4, FrameType in the 4-byte slot from 8, OrderHint at 12,
	/// Reserved1 at 13 to 15, and the ExtensionHeader pointer from 16 to 23.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	public unsafe struct StdVideoEncodeAV1ReferenceInfo
	{
		[FieldOffset(0)]
		public StdVideoEncodeAV1ReferenceInfoFlags Flags;
		[FieldOffset(4)]
		public int RefFrameId;
		[FieldOffset(8)]
		public StdVideoAV1FrameType FrameType;
		[FieldOffset(12)]
		public byte OrderHint;
		/// <summary>
		/// Reserved1 fills bytes 13 to 15, so the pointer that follows starts at 16, a multiple of
		/// 8.
		/// </summary>
		[FieldOffset(13)]
		public byte3 Reserved1;
		/// <summary>
		/// Points to a caller-owned StdVideoEncodeAV1ExtensionHeader; this struct keeps only the
		/// address, and the constructor leaves it null.
		/// </summary>
		[FieldOffset(16)]
		public StdVideoEncodeAV1ExtensionHeader* ExtensionHeader;
		/// <summary><inheritdoc cref="StdVideoEncodeAV1ReferenceInfo"/></summary>
		public StdVideoEncodeAV1ReferenceInfo()
		{
			Flags = default;
			RefFrameId = 0;
			// FrameType starts as Key rather than default, the same starting member used in
			// StdVideoEncodeAV1PictureInfo.
			FrameType = StdVideoAV1FrameType.Key;
			OrderHint = 0;
			Reserved1 = default;
			ExtensionHeader = default;
		}
	}

	/// <summary>
	/// Two flags at bits 0 and 1 and Reserved over bits 2 to 31, all on one shared int.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	public unsafe struct StdVideoEncodeAV1ReferenceInfoFlags
	{
		[FieldOffset(0)]
		private int _disableFrameEndUpdateCdf;
		///<summary><para>Bit 0.</para></summary>
		public bool DisableFrameEndUpdateCdf { readonly get => BitFields.HasFlag(_disableFrameEndUpdateCdf, 0); set => BitFields.SetFlag(ref _disableFrameEndUpdateCdf, 0, @value); }
		[FieldOffset(0)]
		private int _segmentationEnabled;
		///<summary><para>Bit 1.</para></summary>
		public bool SegmentationEnabled { readonly get => BitFields.HasFlag(_segmentationEnabled, 1); set => BitFields.SetFlag(ref _segmentationEnabled, 1, @value); }
		/// <summary>
		/// Start 2 and length 30 reach bit 31, so this range plus the two flags fill the word.
		/// </summary>
		[FieldOffset(0)]
		private int _reserved;
		///<summary><para>Bits 2 to 31.</para></summary>
		public int Reserved { readonly get => BitFields.ExtractRange(_reserved, 2, 30); set => BitFields.SetRange(ref _reserved, 2, 30, @value); }
		/// <summary><inheritdoc cref="StdVideoEncodeAV1ReferenceInfoFlags"/></summary>
		public StdVideoEncodeAV1ReferenceInfoFlags()
		{
			// The three assignments hit the same int, leaving both flags false and Reserved zero.
			_disableFrameEndUpdateCdf = 0;
			_segmentationEnabled = 0;
			_reserved = 0;
		}
	}

	/// <summary>
	/// 32 bytes: flags at 0, two ids at 4 and 5, IdrPicId at 6 to 7, PrimaryPicType in the slot
	/// from 8, FrameNum at 12, PicOrderCnt at 16, TemporalId at 20, Reserved1 at 21 to 23, and the
	/// RefLists pointer from 24 to 31.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 32)]
	public unsafe struct StdVideoEncodeH264PictureInfo
	{
		[FieldOffset(0)]
		public StdVideoEncodeH264PictureInfoFlags Flags;
		[FieldOffset(4)]
		public byte SeqParameterSetId;
		[FieldOffset(5)]
		public byte PicParameterSetId;
		[FieldOffset(6)]
		public ushort IdrPicId;
		[FieldOffset(8)]
		public StdVideoH264PictureType PrimaryPicType;
		[FieldOffset(12)]
		public int FrameNum;
		[FieldOffset(16)]
		public int PicOrderCnt;
		[FieldOffset(20)]
		public byte TemporalId;
		[FieldOffset(21)]
		public byte3 Reserved1;
		/// <summary>
		/// RefLists holds only the address of a caller-owned StdVideoEncodeH264ReferenceListsInfo,
		/// and the constructor leaves it null.
		/// </summary>
		[FieldOffset(24)]
		public StdVideoEncodeH264ReferenceListsInfo* RefLists;
		/// <summary><inheritdoc cref="StdVideoEncodeH264PictureInfo"/></summary>
		public StdVideoEncodeH264PictureInfo()
		{
			Flags = default;
			SeqParameterSetId = 0;
			PicParameterSetId = 0;
			IdrPicId = 0;
			// PrimaryPicType starts as P rather than default; every other field starts at zero or
			// null.
			PrimaryPicType = StdVideoH264PictureType.P;
			FrameNum = 0;
			PicOrderCnt = 0;
			TemporalId = 0;
			Reserved1 = default;
			RefLists = default;
		}
	}

	/// <summary>
	/// Five flags at bits 0 to 4 and Reserved over bits 5 to 31, all stored in one int at offset 0.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	public unsafe struct StdVideoEncodeH264PictureInfoFlags
	{
		[FieldOffset(0)]
		private int _idrPicFlag;
		///<summary><para>Bit 0.</para></summary>
		public bool IdrPicFlag { readonly get => BitFields.HasFlag(_idrPicFlag, 0); set => BitFields.SetFlag(ref _idrPicFlag, 0, @value); }
		[FieldOffset(0)]
		private int _isReference;
		///<summary><para>Bit 1.</para></summary>
		public bool IsReference { readonly get => BitFields.HasFlag(_isReference, 1); set => BitFields.SetFlag(ref _isReference, 1, @value); }
		[FieldOffset(0)]
		private int _noOutputOfPriorPicsFlag;
		///<summary><para>Bit 2.</para></summary>
		public bool NoOutputOfPriorPicsFlag { readonly get => BitFields.HasFlag(_noOutputOfPriorPicsFlag, 2); set => BitFields.SetFlag(ref _noOutputOfPriorPicsFlag, 2, @value); }
		[FieldOffset(0)]
		private int _longTermReferenceFlag;
		///<summary><para>Bit 3.</para></summary>
		public bool LongTermReferenceFlag { readonly get => BitFields.HasFlag(_longTermReferenceFlag, 3); set => BitFields.SetFlag(ref _longTermReferenceFlag, 3, @value); }
		[FieldOffset(0)]
		private int _adaptiveRefPicMarkingModeFlag;
		///<summary><para>Bit 4.</para></summary>
		public bool AdaptiveRefPicMarkingModeFlag { readonly get => BitFields.HasFlag(_adaptiveRefPicMarkingModeFlag, 4); set => BitFields.SetFlag(ref _adaptiveRefPicMarkingModeFlag, 4, @value); }
		/// <summary>
		/// Start 5 plus length 27 is 32, so Reserved takes every bit above the five flags.
		/// </summary>
		[FieldOffset(0)]
		private int _reserved;
		///<summary><para>Bits 5 to 31.</para></summary>
		public int Reserved { readonly get => BitFields.ExtractRange(_reserved, 5, 27); set => BitFields.SetRange(ref _reserved, 5, 27, @value); }
		/// <summary><inheritdoc cref="StdVideoEncodeH264PictureInfoFlags"/></summary>
		public StdVideoEncodeH264PictureInfoFlags()
		{
			// The six assignments land on the same word, leaving it zero with every flag false.
			_idrPicFlag = 0;
			_isReference = 0;
			_noOutputOfPriorPicsFlag = 0;
			_longTermReferenceFlag = 0;
			_adaptiveRefPicMarkingModeFlag = 0;
			_reserved = 0;
		}
	}
}
