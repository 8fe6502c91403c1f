/*
 * Lays out 56 bytes of VP9 picture decode parameters at fixed offsets: a flag word, three enum
 * values in four-byte slots, quantization and tiling bytes, then three pointers to separately
 * stored colour, loop-filter and segmentation data.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
[SkipLocalsInit, UnsafeValueType]
public unsafe partial struct StdVideoDecodeVP9PictureInfo
{
	[FieldOffset(0x0)] public StdVideoDecodeVP9PictureInfoFlags Flags;
	[FieldOffset(0x4)] public StdVideoVP9Profile Profile;
	[FieldOffset(0x8)] public StdVideoVP9FrameType FrameType;
	[FieldOffset(0xc)] public byte FrameContextIdx;
	[FieldOffset(0xd)] public byte ResetFrameContext;
	[FieldOffset(0xe)] public byte RefreshFrameFlags;
	[FieldOffset(0xf)] public byte RefFrameSignBiasMask;
	[FieldOffset(0x10)] public StdVideoVP9InterpolationFilter InterpolationFilter;
	/// <summary>
	///  Quantization values.
	/// </summary>
	[FieldOffset(0x14)] public byte BaseQIdx;
	/// <summary>
	///  Quantization values.
	/// </summary>
	[FieldOffset(0x15)] public byte DeltaQYDc;
	/// <summary>
	///  Quantization values.
	/// </summary>
	[FieldOffset(0x16)] public byte DeltaQUvDc;
	/// <summary>
	///  Quantization values.
	/// </summary>
	[FieldOffset(0x17)] public byte DeltaQUvAc;
	[FieldOffset(0x18)] public byte TileColsLog2;
	[FieldOffset(0x19)] public byte TileRowsLog2;
	/// <summary>
	/// Three ushorts fill offsets 0x1a to 0x1f, which brings the first pointer to 0x20.
	/// </summary>
	[FieldOffset(0x1a)] public ushort3 Reserved1;
	/// <summary>
	/// Each pointer gets an 8-byte slot, and 0x30 + 8 = 0x38 = 56, the declared size. The struct
	/// holds only addresses, so the data they point to has to stay in place while the struct is in
	/// use.
	/// </summary>
	[FieldOffset(0x20)] public StdVideoVP9ColorConfig* ColorConfig;
	[FieldOffset(0x28)] public StdVideoVP9LoopFilter* LoopFilter;
	[FieldOffset(0x30)] public StdVideoVP9Segmentation* Segmentation;
}
