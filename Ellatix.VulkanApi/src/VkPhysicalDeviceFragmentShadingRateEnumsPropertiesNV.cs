/*
 * Receives the maximum fragment shading rate invocation count as sample-count flags at offset 16.
 * The structure is the tag, the next pointer and that value, padded to 24 bytes.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceFragmentShadingRateEnumsPropertiesNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkSampleCountFlags MaxFragmentShadingRateInvocationCount;
    public VkPhysicalDeviceFragmentShadingRateEnumsPropertiesNV()
    {
        sType = VkStructureType.PhysicalDeviceFragmentShadingRateEnumsPropertiesNV;
    }
}
