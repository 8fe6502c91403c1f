/*
 * Adds a resource device index and a memory device index to a Next chain. The two 4-byte indices
 * fill offsets 16–24, and both start at zero.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkDeviceGroupBindSparseInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public int ResourceDeviceIndex;
    [FieldOffset(20)] public int MemoryDeviceIndex;

    public VkDeviceGroupBindSparseInfo()
    {
        Next = null;
        ResourceDeviceIndex = 0;
        MemoryDeviceIndex = 0;

        sType = VkStructureType.DeviceGroupBindSparseInfo;
    }
}
