/*
 * Byte-exact native surface-capabilities record: three 8-byte extents sit at 8, 16 and 24, every
 * other field is a 4-byte value, and the total is 52 bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 52)]
public partial struct VkSurfaceCapabilitiesKHR
{
    [FieldOffset(0)] public int MinImageCount;
    /// <summary>
    /// Vulkan uses zero here to mean the surface sets no maximum image count.
    /// </summary>
    [FieldOffset(4)] public int MaxImageCount;
    [FieldOffset(8)] public VkExtent2D CurrentExtent;
    [FieldOffset(16)] public VkExtent2D MinImageExtent;
    [FieldOffset(24)] public VkExtent2D MaxImageExtent;
    [FieldOffset(32)] public int MaxImageArrayLayers;
    [FieldOffset(36)] public VkSurfaceTransformFlagsKHR SupportedTransforms;
    [FieldOffset(40)] public VkSurfaceTransformFlagsKHR CurrentTransform;
    [FieldOffset(44)] public VkCompositeAlphaFlagsKHR SupportedCompositeAlpha;
    [FieldOffset(48)] public VkImageUsageFlags SupportedUsageFlags;
}
