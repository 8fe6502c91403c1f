/*
 * Native 32-byte device memory copy description holding only a region count and a pointer to the
 * regions.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkCopyDeviceMemoryInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int RegionCount;
    [FieldOffset(24)] public unsafe VkDeviceMemoryCopyKHR* Regions;

    public VkCopyDeviceMemoryInfoKHR()
    {
        sType = VkStructureType.CopyDeviceMemoryInfoKHR;
    }
}
