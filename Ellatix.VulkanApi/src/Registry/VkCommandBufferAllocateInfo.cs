/*
 * Native 32-byte request for allocating command buffers from a pool. The constructor sets the
 * structure type.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkCommandBufferAllocateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkCommandPool CommandPool;
    [FieldOffset(24)] public VkCommandBufferLevel Level;
    [FieldOffset(28)] public int CommandBufferCount;

    /// <summary>
    /// default(T) and array elements skip this constructor and leave sType at zero, so create
    /// instances with new().
    /// </summary>
    public VkCommandBufferAllocateInfo()
    {
        sType = VkStructureType.CommandBufferAllocateInfo;
    }
}
