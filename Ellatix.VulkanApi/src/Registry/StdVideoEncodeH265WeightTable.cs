/*
 * Packed explicit layout of 190 bytes: 8 bytes of flags, two single bytes, then eight sbyte arrays
 * laid out with no gaps.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 190)]
public partial struct StdVideoEncodeH265WeightTable
{
    [FieldOffset(0)] public StdVideoEncodeH265WeightTableFlags Flags;
    [FieldOffset(8)] public byte LumaLog2WeightDenom;
    [FieldOffset(9)] public sbyte DeltaChromaLog2WeightDenom;
    /// <summary>
    /// The L0 arrays take offsets 10 to 99 (15+15+30+30 = 90 bytes), and L1 repeats that pattern
    /// from 100 to 189, so the layout ends exactly at 190.
    /// </summary>
    [FieldOffset(10)] public unsafe fixed sbyte DeltaLumaWeightL0[15];
    [FieldOffset(25)] public unsafe fixed sbyte LumaOffsetL0[15];
    [FieldOffset(40)] public unsafe fixed sbyte DeltaChromaWeightL0[30];
    [FieldOffset(70)] public unsafe fixed sbyte DeltaChromaOffsetL0[30];
    [FieldOffset(100)] public unsafe fixed sbyte DeltaLumaWeightL1[15];
    [FieldOffset(115)] public unsafe fixed sbyte LumaOffsetL1[15];
    [FieldOffset(130)] public unsafe fixed sbyte DeltaChromaWeightL1[30];
    [FieldOffset(160)] public unsafe fixed sbyte DeltaChromaOffsetL1[30];
}
