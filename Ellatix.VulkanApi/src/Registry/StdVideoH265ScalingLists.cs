/*
 * 1000-byte layout of six inline byte arrays laid end to end. Arrays of 96, 384, 384 and 128 bytes
 * reach offset 992, and then arrays of 6 and 2 bytes end at 1000.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 1000)]
public partial struct StdVideoH265ScalingLists
{
    [FieldOffset(0)] public unsafe fixed byte ScalingList4x4[96];
    [FieldOffset(96)] public unsafe fixed byte ScalingList8x8[384];
    [FieldOffset(480)] public unsafe fixed byte ScalingList16x16[384];
    [FieldOffset(864)] public unsafe fixed byte ScalingList32x32[128];
    [FieldOffset(992)] public unsafe fixed byte ScalingListDCCoef16x16[6];
    [FieldOffset(998)] public unsafe fixed byte ScalingListDCCoef32x32[2];
}
