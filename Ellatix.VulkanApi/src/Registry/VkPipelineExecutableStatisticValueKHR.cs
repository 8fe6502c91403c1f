/*
 * All four members start at offset 0 and share the same 8 bytes, with B32 covering only the first
 * four.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public partial struct VkPipelineExecutableStatisticValueKHR
{
    [FieldOffset(0)] public Bool32 B32;
    [FieldOffset(0)] public long I64;
    [FieldOffset(0)] public nint U64;
    [FieldOffset(0)] public double F64;
}
