using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 4)]
[SkipLocalsInit, UnsafeValueType]
public partial struct StdVideoDecodeAV1ReferenceInfoFlags
{
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000001.</c>
	/// </summary>
	public bool DisableFrameEndUpdateCdf
	{
		// Bit 0 here plays the same role as bit 14 in the picture flags word; the two positions
		// must not be mixed up when copying between the structs.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_disableFrameEndUpdateCdf, 0);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _disableFrameEndUpdateCdf, 0, value);
	}
	/// <summary>
	///  Address: <c>0x0, mask: 0x00000002.</c>
	/// </summary>
	public bool SegmentationEnabled
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.HasFlag(_segmentationEnabled, 1);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetFlag(ref _segmentationEnabled, 1, value);
	}
	/// <summary>
	///  This member is reserved and should not be used in any way.
	/// </summary>
	public int Reserved
	{
		// Reserved starts at bit 2 with a length of 30, so it covers bits 2 to 31, everything
		// above the two flags.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]get => BitFields.ExtractRange(_reserved, (byte)2, (byte)30);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]set => BitFields.SetRange(ref _reserved, (byte)2, (byte)30, (value));
	}

	/// <summary>
	/// These fields also overlap at offset 0, so both flags and Reserved share one 32-bit word.
	/// </summary>
	[FieldOffset(0)] private int _disableFrameEndUpdateCdf;
	[FieldOffset(0)] private int _segmentationEnabled;
	[FieldOffset(0)] private int _reserved; // bitRange<2,30>

}
