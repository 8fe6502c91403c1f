/*
 * Chains an overallocation behavior choice in a Next chain. The single enum at 16 starts at its
 * default value and is padded out to 24 bytes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkDeviceMemoryOverallocationCreateInfoAMD
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkMemoryOverallocationBehaviorAMD OverallocationBehavior;

    public VkDeviceMemoryOverallocationCreateInfoAMD()
    {
        Next = null;
        OverallocationBehavior = default;

        sType = VkStructureType.DeviceMemoryOverallocationCreateInfoAMD;
    }
}
