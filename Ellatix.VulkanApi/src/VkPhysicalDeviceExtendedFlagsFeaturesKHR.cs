using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Tag at 0, chain pointer at 8, one flag at 16, padded to 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceExtendedFlagsFeaturesKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public Bool32 ExtendedFlags = default;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceExtendedFlagsFeaturesKHR"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceExtendedFlagsFeaturesKHR()
    {
        // A wrong tag here would make the driver misread this entry in the chain.
        sType = VkStructureType.PhysicalDeviceExtendedFlagsFeaturesKHR;
    }
}
