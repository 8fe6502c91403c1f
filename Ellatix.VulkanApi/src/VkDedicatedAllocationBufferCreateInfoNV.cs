/*
 * Fixed 24-byte chain struct with one Bool32 flag asking for a dedicated allocation for a buffer;
 * bytes 20–23 are trailing padding.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkDedicatedAllocationBufferCreateInfoNV {
    [FieldOffset(0)] internal readonly VkStructureType sType = DedicatedAllocationBufferCreateInfoNV;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 DedicatedAllocation;

    public VkDedicatedAllocationBufferCreateInfoNV() { }
}
