using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Layout matches the other single-flag feature structs: tag at 0, chain pointer at 8, flag at 16,
/// size 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceDynamicRenderingLocalReadFeatures
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public Bool32 DynamicRenderingLocalRead = default;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceDynamicRenderingLocalReadFeatures"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceDynamicRenderingLocalReadFeatures()
    {
        // The tag must match this struct, because the driver identifies each chained entry only by
        // this value.
        sType = VkStructureType.PhysicalDeviceDynamicRenderingLocalReadFeatures;
    }
}
