/*
 * Receives the minimum and maximum fragment density texel sizes as extents at offsets 16 and 24,
 * followed by an invocation flag at 32. The flag ends at byte 36, and the size pads to 40.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkPhysicalDeviceFragmentDensityMapPropertiesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkExtent2D MinFragmentDensityTexelSize;
    [FieldOffset(24)] public VkExtent2D MaxFragmentDensityTexelSize;
    [FieldOffset(32)] public Bool32 FragmentDensityInvocations;
    public VkPhysicalDeviceFragmentDensityMapPropertiesEXT()
    {
        sType = VkStructureType.PhysicalDeviceFragmentDensityMapPropertiesEXT;
    }
}
