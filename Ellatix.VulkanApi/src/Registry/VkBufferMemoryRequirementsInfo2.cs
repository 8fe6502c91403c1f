/*
 * Native-layout 24-byte struct naming the buffer to query; sType is set only when built with
 * new(), not by default or array allocation.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkBufferMemoryRequirementsInfo2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkBuffer Buffer;

    public VkBufferMemoryRequirementsInfo2()
    {
        sType = VkStructureType.BufferMemoryRequirementsInfo2;
    }
}
