using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Two 32-bit counts at 16 and 20 fill the struct to exactly 24 bytes with no padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceExternalComputeQueuePropertiesNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public int ExternalDataSize = 0;
    [FieldOffset(20)] public int MaxExternalQueues = 0;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceExternalComputeQueuePropertiesNV"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceExternalComputeQueuePropertiesNV()
    {
        // Both counts start at zero and hold the driver's values only after the query returns.
        sType = VkStructureType.PhysicalDeviceExternalComputeQueuePropertiesNV;
    }
}
