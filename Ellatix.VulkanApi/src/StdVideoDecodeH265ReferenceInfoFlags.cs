/*
 * Exposes bits 0 and 1 of one 32-bit word as two bool properties through BitFields; both backing
 * ints sit at offset 0, so they are the same storage.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 4)]
[SkipLocalsInit, UnsafeValueType]
public partial struct StdVideoDecodeH265ReferenceInfoFlags
{
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000001.</c>
	/// </summary>
	public bool UsedForLongTermReference
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_usedForLongTermReference, 0);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _usedForLongTermReference, 0, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000002.</c>
	/// </summary>
	public bool UnusedForReference
	{
		// With the word at 0x00000002, UnusedForReference reads true and UsedForLongTermReference
		// reads false.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_unusedForReference, 1);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _unusedForReference, 1, value);
	}

	[FieldOffset(0)] private int _usedForLongTermReference;
	[FieldOffset(0)] private int _unusedForReference;

}
