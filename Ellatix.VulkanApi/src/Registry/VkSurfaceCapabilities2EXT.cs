/*
 * A 72-byte block describing what a surface supports: image count range, current and allowed
 * extents, array layer limit, transforms, alpha compositing, usage flags and surface counters.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 72)]
public partial struct VkSurfaceCapabilities2EXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int MinImageCount;
    [FieldOffset(20)] public int MaxImageCount;
    /// <summary>
    /// Each extent takes 8 bytes, so the three extents run from byte 24 to 47.
    /// </summary>
    [FieldOffset(24)] public VkExtent2D CurrentExtent;
    [FieldOffset(32)] public VkExtent2D MinImageExtent;
    [FieldOffset(40)] public VkExtent2D MaxImageExtent;
    [FieldOffset(48)] public int MaxImageArrayLayers;
    [FieldOffset(52)] public VkSurfaceTransformFlagsKHR SupportedTransforms;
    [FieldOffset(56)] public VkSurfaceTransformFlagsKHR CurrentTransform;
    [FieldOffset(60)] public VkCompositeAlphaFlagsKHR SupportedCompositeAlpha;
    [FieldOffset(64)] public VkImageUsageFlags SupportedUsageFlags;
    [FieldOffset(68)] public VkSurfaceCounterFlagsEXT SupportedSurfaceCounters;

    /// <summary>
    /// Native code fills this block, but the tag must already be set when it is passed; default(T)
    /// would leave it zero.
    /// </summary>
    public VkSurfaceCapabilities2EXT()
    {
        sType = VkStructureType.SurfaceCapabilities2EXT;
    }
}
