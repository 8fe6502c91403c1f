using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Single 4-byte flag at offset 16 with padding to 24 bytes, matching the native struct the driver
/// fills.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceElapsedTimerQueryFeaturesQCOM
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public Bool32 ElapsedTimerQuery = default;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceElapsedTimerQueryFeaturesQCOM"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceElapsedTimerQueryFeaturesQCOM()
    {
        // The tag is readonly after construction, so a created instance cannot be retagged as
        // another type.
        sType = VkStructureType.PhysicalDeviceElapsedTimerQueryFeaturesQCOM;
    }
}
