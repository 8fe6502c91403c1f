using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Header of tag and chain pointer takes 16 bytes; the flag follows and the size pads to 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceExclusiveScissorFeaturesNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public Bool32 ExclusiveScissor = default;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceExclusiveScissorFeaturesNV"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceExclusiveScissorFeaturesNV()
    {
        // Only the tag is set; the zeroed chain pointer ends the chain unless the caller links
        // another struct.
        sType = VkStructureType.PhysicalDeviceExclusiveScissorFeaturesNV;
    }
}
