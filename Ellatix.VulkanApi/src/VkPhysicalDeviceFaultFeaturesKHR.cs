using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Four 4-byte flags from 16 to 28 fill the struct to exactly 32 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceFaultFeaturesKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public Bool32 DeviceFault = default;
    [FieldOffset(20)] public Bool32 DeviceFaultVendorBinary = default;
    [FieldOffset(24)] public Bool32 DeviceFaultReportMasked = default;
    [FieldOffset(28)] public Bool32 DeviceFaultDeviceLostOnMasked = default;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceFaultFeaturesKHR"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceFaultFeaturesKHR()
    {
        // Uses its own tag even though its first two flags share offsets with the two-flag fault
        // struct.
        sType = VkStructureType.PhysicalDeviceFaultFeaturesKHR;
    }
}
