/*
 * Five 32-bit values laid back to back in 20 bytes, the record an indexed indirect draw reads from
 * a buffer, so their order and size must stay fixed.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 20)]
public partial struct VkDrawIndexedIndirectCommand
{
    [FieldOffset(0)] public int IndexCount;
    [FieldOffset(4)] public int InstanceCount;
    [FieldOffset(8)] public int FirstIndex;
    [FieldOffset(12)] public int VertexOffset;
    [FieldOffset(16)] public int FirstInstance;
}
