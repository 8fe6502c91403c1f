/*
 * Stores four H.264 reference-picture flags as bits 0 to 3 of one 32-bit word. All four backing
 * ints sit at offset 0, so they alias the same four bytes, and each bool property goes through
 * BitFields with its bit index. Bits 4 to 31 have no member.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 4)]
[SkipLocalsInit, UnsafeValueType]
public partial struct StdVideoDecodeH264ReferenceInfoFlags
{
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000001.</c>
	/// </summary>
	public bool TopFieldFlag
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_topFieldFlag, 0);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _topFieldFlag, 0, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000002.</c>
	/// </summary>
	public bool BottomFieldFlag
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_bottomFieldFlag, 1);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _bottomFieldFlag, 1, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000004.</c>
	/// </summary>
	public bool UsedForLongTermReference
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_usedForLongTermReference, 2);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _usedForLongTermReference, 2, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000008.</c>
	/// </summary>
	public bool IsNonExisting
	{
		// Bit 3 (mask 0x8). A word of 0x0000000B reads true here and for TopFieldFlag and
		// BottomFieldFlag, but false for UsedForLongTermReference at bit 2.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_isNonExisting, 3);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _isNonExisting, 3, value);
	}

	[FieldOffset(0)] private int _topFieldFlag;
	[FieldOffset(0)] private int _bottomFieldFlag;
	[FieldOffset(0)] private int _usedForLongTermReference;
	[FieldOffset(0)] private int _isNonExisting;

}
