/*
 * Defines the 404-byte H.264 encode weight table. It holds a 16-byte flags block, two log2
 * denominators, then per-list 32-byte luma weight and offset arrays and byte_2_32 chroma weight
 * and offset blocks. Unlike the packed flags structs elsewhere here, its flags are four separate
 * whole ints at offsets 0, 4, 8 and 12.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 404)]
public struct StdVideoEncodeH264WeightTable
{
    [FieldOffset(0)]
    public StdVideoEncodeH264WeightTableFlags Flags;

    [FieldOffset(16)]
    public byte LumaLog2WeightDenom;

    [FieldOffset(17)]
    public byte ChromaLog2WeightDenom;

    [FieldOffset(18)]
    public unsafe fixed byte LumaWeightL0[32];

    [FieldOffset(50)]
    public unsafe fixed byte LumaOffsetL0[32];

    /// <summary>
    /// The chroma offsets 82, 146, 274 and 338 each step by 64, so every byte_2_32 block spans 64
    /// bytes.
    /// </summary>
    [FieldOffset(82)]
    public byte_2_32 ChromaWeightL0;

    [FieldOffset(146)]
    public byte_2_32 ChromaOffsetL0;

    [FieldOffset(210)]
    public unsafe fixed byte LumaWeightL1[32];

    [FieldOffset(242)]
    public unsafe fixed byte LumaOffsetL1[32];

    [FieldOffset(274)]
    public byte_2_32 ChromaWeightL1;

    /// <summary>
    /// ChromaOffsetL1 ends at byte 402, and the last 2 bytes pad up to Size = 404.
    /// </summary>
    [FieldOffset(338)]
    public byte_2_32 ChromaOffsetL1;

    public StdVideoEncodeH264WeightTable()
    {
        Flags = default;
        LumaLog2WeightDenom = 0;
        ChromaLog2WeightDenom = 0;
        ChromaWeightL0 = default;
        ChromaOffsetL0 = default;
        ChromaWeightL1 = default;
        ChromaOffsetL1 = default;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct StdVideoEncodeH264WeightTableFlags
{
    [FieldOffset(0)]
    public int LumaWeightL0Flag;

    [FieldOffset(4)]
    public int ChromaWeightL0Flag;

    [FieldOffset(8)]
    public int LumaWeightL1Flag;

    [FieldOffset(12)]
    public int ChromaWeightL1Flag;

    public StdVideoEncodeH264WeightTableFlags()
    {
        LumaWeightL0Flag = 0;
        ChromaWeightL0Flag = 0;
        LumaWeightL1Flag = 0;
        ChromaWeightL1Flag = 0;
    }
}
