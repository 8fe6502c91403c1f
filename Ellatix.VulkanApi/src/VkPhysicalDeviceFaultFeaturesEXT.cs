using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Two 4-byte flags at 16 and 20 fill the struct to exactly 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceFaultFeaturesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public Bool32 DeviceFault = default;
    [FieldOffset(20)] public Bool32 DeviceFaultVendorBinary = default;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceFaultFeaturesEXT"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceFaultFeaturesEXT()
    {
        // The tag tells this struct apart from the similar fault features struct with four flags.
        sType = VkStructureType.PhysicalDeviceFaultFeaturesEXT;
    }
}
