using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// One 4-byte flag after the header, padded to 24 bytes to match the native struct.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceExternalMemoryRdmaFeaturesNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public Bool32 ExternalMemoryRDMA = default;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceExternalMemoryRdmaFeaturesNV"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceExternalMemoryRdmaFeaturesNV()
    {
        // The tag lets the driver find this struct in the chain; the flag starts off.
        sType = VkStructureType.PhysicalDeviceExternalMemoryRdmaFeaturesNV;
    }
}
