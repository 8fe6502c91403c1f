/*
 * Holds the deferred fragment density map feature flag in a chainable structure. The constructor
 * fixes the type tag, so build it with new() for the native side to recognise it.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceFragmentDensityMap2FeaturesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 FragmentDensityMapDeferred;
    public VkPhysicalDeviceFragmentDensityMap2FeaturesEXT()
    {
        sType = VkStructureType.PhysicalDeviceFragmentDensityMap2FeaturesEXT;
    }
}
