/*
 * Fixed 32-byte chain struct naming the image or buffer that a memory allocation is dedicated to.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkDedicatedAllocationMemoryAllocateInfoNV {
    [FieldOffset(0)] internal readonly VkStructureType sType = DedicatedAllocationMemoryAllocateInfoNV;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkImage Image;
    /// <summary>
    /// Vulkan expects at most one of Image and Buffer to be a non-null handle.
    /// </summary>
    [FieldOffset(24)] public VkBuffer Buffer;

    public VkDedicatedAllocationMemoryAllocateInfoNV() { }
}
