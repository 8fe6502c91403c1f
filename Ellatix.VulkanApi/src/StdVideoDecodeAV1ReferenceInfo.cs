/*
 * Fixes a 16-byte layout: a 4-byte flag word, three bytes at offsets 4 to 6, then an inline
 * eight-byte array filling offsets 7 to 14, with no field over byte 15.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
[SkipLocalsInit, UnsafeValueType]
public unsafe partial struct StdVideoDecodeAV1ReferenceInfo
{
	[FieldOffset(0x0)] public StdVideoDecodeAV1ReferenceInfoFlags Flags;
	[FieldOffset(0x4)] public byte FrameType;
	[FieldOffset(0x5)] public byte RefFrameSignBias;
	[FieldOffset(0x6)] public byte OrderHint;
	[FieldOffset(0x7)] public fixed byte SavedOrderHints[8];
}
