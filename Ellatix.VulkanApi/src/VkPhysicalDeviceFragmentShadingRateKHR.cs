/*
 * Describes one supported fragment shading rate: the sample counts allowed with it at offset 16,
 * and the fragment size as an extent at 20. The struct is padded to 32 bytes.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPhysicalDeviceFragmentShadingRateKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkSampleCountFlags SampleCounts;
    [FieldOffset(20)] public VkExtent2D FragmentSize;
    public VkPhysicalDeviceFragmentShadingRateKHR()
    {
        sType = VkStructureType.PhysicalDeviceFragmentShadingRateKHR;
    }
}
