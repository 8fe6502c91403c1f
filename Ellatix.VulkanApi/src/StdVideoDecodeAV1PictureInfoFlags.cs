/*
 * Wraps one 32-bit word of AV1 picture decode flags in a layout fixed by explicit offsets, giving
 * each flag bit a bool property and the top three bits an int property. Every backing field is
 * declared at offset 0, so all thirty names alias the same four bytes, and the explicit Size of 4
 * keeps the struct exactly one int wide. Getters and setters pass their field and a bit position
 * to BitFields, which does the masking. Property order follows bit order: 0 through 28 for the
 * flags, and 29 to 31 for Reserved. A default instance has every flag false.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 4)]
[SkipLocalsInit, UnsafeValueType]
public partial struct StdVideoDecodeAV1PictureInfoFlags
{
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000001.</c>
	/// </summary>
	public bool ErrorResilientMode
	{
		// The second argument is a bit index, not a mask. Index 0 pairs with the 0x00000001 in the
		// summary above, and each later property's index n pairs with mask 1 << n, so index 5
		// gives 0x20.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_errorResilientMode, 0);
		// SetFlag takes the field by ref so it can change the shared word in place. Because the
		// struct is mutable, setting a flag on a copy, such as a local copied out of a containing
		// picture-info value, leaves the original untouched.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _errorResilientMode, 0, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000002.</c>
	/// </summary>
	public bool DisableCdfUpdate
	{
		// Example with the shared word at 0x00000005: bits 0 and 2 are set, so ErrorResilientMode
		// and UseSuperres read true, while this getter, at bit 1, reads false.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_disableCdfUpdate, 1);
		// This setter names _disableCdfUpdate, but that field is the same storage as
		// _errorResilientMode and the rest, so a change here is visible through every property
		// that reads the word.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _disableCdfUpdate, 1, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000004.</c>
	/// </summary>
	public bool UseSuperres
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_useSuperres, 2);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _useSuperres, 2, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000008.</c>
	/// </summary>
	public bool RenderAndFrameSizeDifferent
	{
		// Bit 3 is the top bit of the lowest nibble; a word of 0x0000000F reads true for this flag
		// and the three flags before it.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_renderAndFrameSizeDifferent, 3);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _renderAndFrameSizeDifferent, 3, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000010.</c>
	/// </summary>
	public bool AllowScreenContentTools
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_allowScreenContentTools, 4);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _allowScreenContentTools, 4, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000020.</c>
	/// </summary>
	public bool IsFilterSwitchable
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_isFilterSwitchable, 5);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _isFilterSwitchable, 5, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000040.</c>
	/// </summary>
	public bool ForceIntegerMv
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_forceIntegerMv, 6);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _forceIntegerMv, 6, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000080.</c>
	/// </summary>
	public bool FrameSizeOverrideFlag
	{
		// Bit 7 is the last bit of the first byte. From bit 8 on, flags sit in the second byte of
		// the word, which is the byte at offset 1 on a little-endian machine.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_frameSizeOverrideFlag, 7);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _frameSizeOverrideFlag, 7, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000100.</c>
	/// </summary>
	public bool BufferRemovalTimePresentFlag
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_bufferRemovalTimePresentFlag, 8);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _bufferRemovalTimePresentFlag, 8, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000200.</c>
	/// </summary>
	public bool AllowIntrabc
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_allowIntrabc, 9);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _allowIntrabc, 9, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000400.</c>
	/// </summary>
	public bool FrameRefsShortSignaling
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_frameRefsShortSignaling, 10);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _frameRefsShortSignaling, 10, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000800.</c>
	/// </summary>
	public bool AllowHighPrecisionMv
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_allowHighPrecisionMv, 11);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _allowHighPrecisionMv, 11, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00001000.</c>
	/// </summary>
	public bool IsMotionModeSwitchable
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_isMotionModeSwitchable, 12);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _isMotionModeSwitchable, 12, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00002000.</c>
	/// </summary>
	public bool UseRefFrameMvs
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_useRefFrameMvs, 13);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _useRefFrameMvs, 13, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00004000.</c>
	/// </summary>
	public bool DisableFrameEndUpdateCdf
	{
		// The AV1 reference-info flags have a flag of the same name at bit 0, but here it sits at
		// bit 14 (mask 0x00004000), so copying between the two types has to move the bit, not the
		// raw word.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_disableFrameEndUpdateCdf, 14);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _disableFrameEndUpdateCdf, 14, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00008000.</c>
	/// </summary>
	public bool AllowWarpedMotion
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_allowWarpedMotion, 15);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _allowWarpedMotion, 15, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00010000.</c>
	/// </summary>
	public bool ReducedTxSet
	{
		// Index 16 starts the upper 16 bits of the word; a word of 0x00010000 reads true here and
		// false for every flag at bits 0 through 15.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_reducedTxSet, 16);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _reducedTxSet, 16, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00020000.</c>
	/// </summary>
	public bool ReferenceSelect
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_referenceSelect, 17);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _referenceSelect, 17, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00040000.</c>
	/// </summary>
	public bool SkipModePresent
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_skipModePresent, 18);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _skipModePresent, 18, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00080000.</c>
	/// </summary>
	public bool DeltaQPresent
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_deltaQPresent, 19);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _deltaQPresent, 19, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00100000.</c>
	/// </summary>
	public bool DeltaLfPresent
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_deltaLfPresent, 20);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _deltaLfPresent, 20, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00200000.</c>
	/// </summary>
	public bool DeltaLfMulti
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_deltaLfMulti, 21);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _deltaLfMulti, 21, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00400000.</c>
	/// </summary>
	public bool SegmentationEnabled
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_segmentationEnabled, 22);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _segmentationEnabled, 22, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00800000.</c>
	/// </summary>
	public bool SegmentationUpdateMap
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_segmentationUpdateMap, 23);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _segmentationUpdateMap, 23, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x01000000.</c>
	/// </summary>
	public bool SegmentationTemporalUpdate
	{
		// Bit 24 begins the highest byte, which holds this flag, the next four flags and the three
		// Reserved bits.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_segmentationTemporalUpdate, 24);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _segmentationTemporalUpdate, 24, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x02000000.</c>
	/// </summary>
	public bool SegmentationUpdateData
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_segmentationUpdateData, 25);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _segmentationUpdateData, 25, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x04000000.</c>
	/// </summary>
	public bool UsesLr
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_usesLr, 26);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _usesLr, 26, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x08000000.</c>
	/// </summary>
	public bool UsesChromaLr
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_usesChromaLr, 27);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _usesChromaLr, 27, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x10000000.</c>
	/// </summary>
	public bool ApplyGrain
	{
		// Bit 28 is the highest flag bit, and the next bit up already belongs to Reserved, so the
		// flags and Reserved together cover all 32 bits.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_applyGrain, 28);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _applyGrain, 28, value);
	}
	/// <summary>
	///  This member is reserved and should not be used in any way.
	/// </summary>
	public int Reserved
	{
		// ExtractRange takes start bit 29 and length 3, the same pair as the note on _reserved, so
		// this reads bits 29, 30 and 31. Bit 31 is also the sign bit of the int backing field.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.ExtractRange(_reserved, (byte)29, (byte)3);
		// SetRange writes the same three-bit range through the shared field; the flag bits 0 to 28
		// sit below it and are outside that range.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetRange(ref _reserved, (byte)29, (byte)3, (value));
	}

	/// <summary>
	/// All thirty fields share offset 0, so they are one int under thirty names rather than thirty
	/// ints, and the struct stays at the four bytes given in the StructLayout attribute. Each
	/// property reads or writes only through its own named field, but the bits land in the same
	/// word.
	/// </summary>
	[FieldOffset(0)] private int _errorResilientMode;
	[FieldOffset(0)] private int _disableCdfUpdate;
	[FieldOffset(0)] private int _useSuperres;
	[FieldOffset(0)] private int _renderAndFrameSizeDifferent;
	[FieldOffset(0)] private int _allowScreenContentTools;
	[FieldOffset(0)] private int _isFilterSwitchable;
	[FieldOffset(0)] private int _forceIntegerMv;
	[FieldOffset(0)] private int _frameSizeOverrideFlag;
	[FieldOffset(0)] private int _bufferRemovalTimePresentFlag;
	[FieldOffset(0)] private int _allowIntrabc;
	[FieldOffset(0)] private int _frameRefsShortSignaling;
	[FieldOffset(0)] private int _allowHighPrecisionMv;
	[FieldOffset(0)] private int _isMotionModeSwitchable;
	[FieldOffset(0)] private int _useRefFrameMvs;
	[FieldOffset(0)] private int _disableFrameEndUpdateCdf;
	[FieldOffset(0)] private int _allowWarpedMotion;
	[FieldOffset(0)] private int _reducedTxSet;
	[FieldOffset(0)] private int _referenceSelect;
	[FieldOffset(0)] private int _skipModePresent;
	[FieldOffset(0)] private int _deltaQPresent;
	[FieldOffset(0)] private int _deltaLfPresent;
	[FieldOffset(0)] private int _deltaLfMulti;
	[FieldOffset(0)] private int _segmentationEnabled;
	[FieldOffset(0)] private int _segmentationUpdateMap;
	[FieldOffset(0)] private int _segmentationTemporalUpdate;
	[FieldOffset(0)] private int _segmentationUpdateData;
	[FieldOffset(0)] private int _usesLr;
	[FieldOffset(0)] private int _usesChromaLr;
	[FieldOffset(0)] private int _applyGrain;
	/// <summary>
	/// The trailing note records the start bit and width that the Reserved property passes to
	/// BitFields; if one changes, the other has to follow.
	/// </summary>
	[FieldOffset(0)] private int _reserved; // bitRange<29,3>

}
