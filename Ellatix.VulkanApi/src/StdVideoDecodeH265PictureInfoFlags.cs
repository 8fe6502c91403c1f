/*
 * Holds four H.265 picture decode flags as bits 0 to 3 of a single 32-bit word. The four backing
 * ints overlap at offset 0, and each property passes its bit index to BitFields. Bits 4 to 31 are
 * not exposed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 4)]
[SkipLocalsInit, UnsafeValueType]
public partial struct StdVideoDecodeH265PictureInfoFlags
{
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000001.</c>
	/// </summary>
	public bool IrapPicFlag
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_irapPicFlag, 0);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _irapPicFlag, 0, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000002.</c>
	/// </summary>
	public bool IdrPicFlag
	{
		// Bit 1, mask 0x2. With the word at 0x00000003, both this flag and IrapPicFlag at bit 0
		// read true, while IsReference and ShortTermRefPicSetSpsFlag read false.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_idrPicFlag, 1);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _idrPicFlag, 1, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000004.</c>
	/// </summary>
	public bool IsReference
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_isReference, 2);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _isReference, 2, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000008.</c>
	/// </summary>
	public bool ShortTermRefPicSetSpsFlag
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_shortTermRefPicSetSpsFlag, 3);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _shortTermRefPicSetSpsFlag, 3, value);
	}

	/// <summary>
	/// These are four overlapping names for one int, so the struct stays at the declared 4 bytes.
	/// </summary>
	[FieldOffset(0)] private int _irapPicFlag;
	[FieldOffset(0)] private int _idrPicFlag;
	[FieldOffset(0)] private int _isReference;
	[FieldOffset(0)] private int _shortTermRefPicSetSpsFlag;

}
