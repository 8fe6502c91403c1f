/*
 * Receives the offset granularity for fragment density maps as a two-dimensional extent. The
 * declared size of 24 leaves exactly 8 bytes for it after offset 16.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceFragmentDensityMapOffsetPropertiesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkExtent2D FragmentDensityOffsetGranularity;
    public VkPhysicalDeviceFragmentDensityMapOffsetPropertiesEXT()
    {
        sType = VkStructureType.PhysicalDeviceFragmentDensityMapOffsetPropertiesEXT;
    }
}
