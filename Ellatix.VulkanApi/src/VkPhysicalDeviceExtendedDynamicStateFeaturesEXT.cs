using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Same single-flag 24-byte layout; the size must stay 24 to match native memory.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceExtendedDynamicStateFeaturesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public Bool32 ExtendedDynamicState = default;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceExtendedDynamicStateFeaturesEXT"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceExtendedDynamicStateFeaturesEXT()
    {
        // The tag is the only field set; the zeroed flag means off until the driver or caller sets
        // it.
        sType = VkStructureType.PhysicalDeviceExtendedDynamicStateFeaturesEXT;
    }
}
