/*
 * Query input that selects a video profile, by pointer, and a quality level whose encode
 * properties are requested. QualityLevel ends at 28 and the struct is padded to 32.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkPhysicalDeviceVideoEncodeQualityLevelInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public unsafe VkVideoProfileInfoKHR* VideoProfile;
    [FieldOffset(24)] public int QualityLevel;

    public VkPhysicalDeviceVideoEncodeQualityLevelInfoKHR()
    {
        sType = VkStructureType.PhysicalDeviceVideoEncodeQualityLevelInfoKHR;
    }
}
