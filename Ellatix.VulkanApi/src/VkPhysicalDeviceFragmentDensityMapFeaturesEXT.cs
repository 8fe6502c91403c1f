/*
 * Reports or requests three fragment density map feature flags in a chainable structure. The flags
 * occupy bytes 16 through 27. The declared size of 32 adds four bytes of padding to keep the
 * 8-byte alignment that the next pointer imposes.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPhysicalDeviceFragmentDensityMapFeaturesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 FragmentDensityMap;
    [FieldOffset(20)] public Bool32 FragmentDensityMapDynamic;
    [FieldOffset(24)] public Bool32 FragmentDensityMapNonSubsampledImages;
    public VkPhysicalDeviceFragmentDensityMapFeaturesEXT()
    {
        sType = VkStructureType.PhysicalDeviceFragmentDensityMapFeaturesEXT;
    }
}
