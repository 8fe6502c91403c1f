using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
[SkipLocalsInit, UnsafeValueType]
public unsafe partial struct StdVideoDecodeH265PictureInfo
{
	/// <summary>
	/// The flags come first, then three one-byte ids and a one-byte count at offsets 4 to 7, so
	/// that PicOrderCntVal lands on a 4-byte-aligned offset, 8.
	/// </summary>
	[FieldOffset(0x0)] public StdVideoDecodeH265PictureInfoFlags Flags;
	/// <summary>
	///  Slice header syntax element.
	/// </summary>
	[FieldOffset(0x4)] public byte SpsVideoParameterSetId;
	/// <summary>
	///  Slice header syntax element.
	/// </summary>
	[FieldOffset(0x5)] public byte PpsSeqParameterSetId;
	/// <summary>
	///  Slice header syntax element.
	/// </summary>
	[FieldOffset(0x6)] public byte PpsPicParameterSetId;
	/// <summary>
	///  Slice header syntax element or value derived from one.
	/// </summary>
	[FieldOffset(0x7)] public byte NumDeltaPocsOfRefRpsIdx;
	/// <summary>
	///  Slice header syntax element or value derived from one.
	/// </summary>
	[FieldOffset(0x8)] public int PicOrderCntVal;
	/// <summary>
	///  Slice header syntax element or value derived from one.
	/// </summary>
	[FieldOffset(0xc)] public ushort NumBitsForSTRefPicSetInSlice;
	[FieldOffset(0xe)] public ushort Reserved;
	/// <summary>
	/// The three 8-byte arrays sit back to back at 0x10, 0x18 and 0x20, and together they fill the
	/// struct out to its declared size of 40 bytes.
	/// </summary>
	[FieldOffset(0x10)] public fixed byte RefPicSetStCurrBefore[8];
	[FieldOffset(0x18)] public fixed byte RefPicSetStCurrAfter[8];
	[FieldOffset(0x20)] public fixed byte RefPicSetLtCurr[8];
}
