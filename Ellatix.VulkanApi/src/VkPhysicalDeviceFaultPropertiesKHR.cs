using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// One 32-bit count at 16, padded to 24 bytes for pointer alignment.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceFaultPropertiesKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public int MaxDeviceFaultCount = 0;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceFaultPropertiesKHR"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceFaultPropertiesKHR()
    {
        // The count reads zero until the driver fills it during the properties query.
        sType = VkStructureType.PhysicalDeviceFaultPropertiesKHR;
    }
}
