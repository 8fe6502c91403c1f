using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 20)]
[SkipLocalsInit, UnsafeValueType]
public partial struct StdVideoDecodeH264PictureInfo
{
	/// <summary>
	/// The flags word takes offsets 0 to 3. The two one-byte ids, the two reserved bytes and the
	/// two ushorts then fill offsets 4 to 11 with no padding.
	/// </summary>
	[FieldOffset(0x0)] public StdVideoDecodeH264PictureInfoFlags Flags;
	/// <summary>
	///  Slice header syntax element.
	/// </summary>
	[FieldOffset(0x4)] public byte SeqParameterSetId;
	/// <summary>
	///  Slice header syntax element.
	/// </summary>
	[FieldOffset(0x5)] public byte PicParameterSetId;
	/// <summary>
	///  This member is reserved and should not be used in any way.
	/// </summary>
	[FieldOffset(0x6)] public byte Reserved1;
	/// <summary>
	///  This member is reserved and should not be used in any way.
	/// </summary>
	[FieldOffset(0x7)] public byte Reserved2;
	/// <summary>
	///  Slice header syntax element.
	/// </summary>
	[FieldOffset(0x8)] public ushort FrameNum;
	/// <summary>
	///  Slice header syntax element.
	/// </summary>
	[FieldOffset(0xa)] public ushort IdrPicId;
	/// <summary>
	///  Slice header syntax element.
	/// </summary>
	[FieldOffset(0xc)] public int2 PicOrderCnt;
}
