/*
 * Packs six H.264 picture decode flags into one 32-bit word. The six int fields all sit at offset
 * 0 and alias the same four bytes, and each bool property reads or writes its bit through
 * BitFields, bits 0 through 5 in declaration order. No member covers bits 6 to 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 4)]
[SkipLocalsInit, UnsafeValueType]
public partial struct StdVideoDecodeH264PictureInfoFlags
{
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000001.</c>
	/// </summary>
	public bool FieldPicFlag
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_fieldPicFlag, 0);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _fieldPicFlag, 0, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000002.</c>
	/// </summary>
	public bool IsIntra
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_isIntra, 1);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _isIntra, 1, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000004.</c>
	/// </summary>
	public bool IdrPicFlag
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_idrPicFlag, 2);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _idrPicFlag, 2, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000008.</c>
	/// </summary>
	public bool BottomFieldFlag
	{
		// Bit 3 (mask 0x8). A word of 0x00000009 reads true for this flag and for FieldPicFlag at
		// bit 0, while IsIntra, IdrPicFlag, IsReference and ComplementaryFieldPair read false.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_bottomFieldFlag, 3);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _bottomFieldFlag, 3, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000010.</c>
	/// </summary>
	public bool IsReference
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_isReference, 4);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _isReference, 4, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000020.</c>
	/// </summary>
	public bool ComplementaryFieldPair
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_complementaryFieldPair, 5);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _complementaryFieldPair, 5, value);
	}

	/// <summary>
	/// These six fields overlap completely, so setting IsReference through _isReference changes the
	/// same word that FieldPicFlag reads through _fieldPicFlag.
	/// </summary>
	[FieldOffset(0)] private int _fieldPicFlag;
	[FieldOffset(0)] private int _isIntra;
	[FieldOffset(0)] private int _idrPicFlag;
	[FieldOffset(0)] private int _bottomFieldFlag;
	[FieldOffset(0)] private int _isReference;
	[FieldOffset(0)] private int _complementaryFieldPair;

}
