/*
 * Four 32-bit values in 16 bytes, the record a non-indexed indirect draw reads, so the field order
 * must not change.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public partial struct VkDrawIndirectCommand
{
    [FieldOffset(0)] public int VertexCount;
    [FieldOffset(4)] public int InstanceCount;
    [FieldOffset(8)] public int FirstVertex;
    [FieldOffset(12)] public int FirstInstance;
}
