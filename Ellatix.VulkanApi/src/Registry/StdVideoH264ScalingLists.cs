/*
 * Fixed 484-byte layout for H.264 scaling lists. It holds two 16-bit masks, then a 96-byte inline
 * array and a 384-byte inline array, and the second array ends exactly at 484.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 484)]
public partial struct StdVideoH264ScalingLists
{
    [FieldOffset(0)] public ushort ScalingListPresentMask;
    [FieldOffset(2)] public ushort UseDefaultScalingMatrixMask;
    [FieldOffset(4)] public unsafe fixed byte ScalingList4x4[96];
    [FieldOffset(100)] public unsafe fixed byte ScalingList8x8[384];
}
