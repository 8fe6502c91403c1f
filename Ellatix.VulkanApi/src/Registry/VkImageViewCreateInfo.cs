/*
 * Input for creating an image view: the source image, its view type and format, a component
 * swizzle, and the subresources the view exposes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 80)]
public partial struct VkImageViewCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkImageViewCreateFlags Flags;
    /// <summary>
    /// Flags takes only 4 bytes, so bytes 20 to 23 are padding that puts the 8-byte image handle at
    /// 24.
    /// </summary>
    [FieldOffset(24)] public VkImage Image;
    [FieldOffset(32)] public VkImageViewType ViewType;
    [FieldOffset(36)] public VkFormat Format;
    [FieldOffset(40)] public VkComponentMapping Components;
    /// <summary>
    /// The 20-byte range ends at 76, and the declared size of 80 rounds this up to 8-byte
    /// alignment.
    /// </summary>
    [FieldOffset(56)] public VkImageSubresourceRange SubresourceRange;

    public VkImageViewCreateInfo()
    {
        sType = VkStructureType.ImageViewCreateInfo;
    }
}
