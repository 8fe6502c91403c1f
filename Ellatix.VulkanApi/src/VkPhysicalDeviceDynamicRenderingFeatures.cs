using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Size 24 is 16 bytes of header plus one 4-byte flag, rounded up to the 8-byte pointer alignment.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceDynamicRenderingFeatures
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public Bool32 DynamicRendering = default;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceDynamicRenderingFeatures"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceDynamicRenderingFeatures()
    {
        // The constructor only stamps the type tag; everything else is zeroed, which asks for the
        // feature to stay off.
        sType = VkStructureType.PhysicalDeviceDynamicRenderingFeatures;
    }
}
