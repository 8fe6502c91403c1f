using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Properties struct with one flag; the driver writes it, so the caller only supplies the tag and
/// chain pointer.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceExtendedDynamicState3PropertiesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public Bool32 DynamicPrimitiveTopologyUnrestricted = default;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceExtendedDynamicState3PropertiesEXT"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceExtendedDynamicState3PropertiesEXT()
    {
        // The tag tells the driver this entry is the properties struct rather than the matching
        // features struct.
        sType = VkStructureType.PhysicalDeviceExtendedDynamicState3PropertiesEXT;
    }
}
