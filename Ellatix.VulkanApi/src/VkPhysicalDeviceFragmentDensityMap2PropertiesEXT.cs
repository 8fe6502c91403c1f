/*
 * Receives fragment density map 2 limits from a device property query: two capability flags and
 * two counts. These are packed after the tag and next pointer into exactly 32 bytes, so no tail
 * padding is needed.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPhysicalDeviceFragmentDensityMap2PropertiesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 SubsampledLoads;
    [FieldOffset(20)] public Bool32 SubsampledCoarseReconstructionEarlyAccess;
    [FieldOffset(24)] public int MaxSubsampledArrayLayers;
    [FieldOffset(28)] public int MaxDescriptorSetSubsampledSamplers;
    public VkPhysicalDeviceFragmentDensityMap2PropertiesEXT()
    {
        sType = VkStructureType.PhysicalDeviceFragmentDensityMap2PropertiesEXT;
    }
}
