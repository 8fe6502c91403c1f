/*
 * Same 24-byte shape as the buffer variant, with the flag applying to an image; bytes 20–23 are
 * trailing padding.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkDedicatedAllocationImageCreateInfoNV {
    [FieldOffset(0)] internal readonly VkStructureType sType = DedicatedAllocationImageCreateInfoNV;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 DedicatedAllocation;

    public VkDedicatedAllocationImageCreateInfoNV() { }
}
