/*
 * Four 2-byte ushort fields, one after another, filling exactly 8 bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public partial struct StdVideoEncodeH265WeightTableFlags
{
    [FieldOffset(0)] public ushort LumaWeightL0Flag;
    [FieldOffset(2)] public ushort ChromaWeightL0Flag;
    [FieldOffset(4)] public ushort LumaWeightL1Flag;
    [FieldOffset(6)] public ushort ChromaWeightL1Flag;
}
