/*
 * Native video-format properties record: the format sits at 16, a 16-byte component mapping spans
 * 20 to 36, and four 4-byte image fields end at 52, padded to 56.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct VkVideoFormatPropertiesKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkFormat Format;
    [FieldOffset(20)] public VkComponentMapping ComponentMapping;
    [FieldOffset(36)] public VkImageCreateFlags ImageCreateFlags;
    [FieldOffset(40)] public VkImageType ImageType;
    [FieldOffset(44)] public VkImageTiling ImageTiling;
    [FieldOffset(48)] public VkImageUsageFlags ImageUsageFlags;

    public VkVideoFormatPropertiesKHR()
    {
        sType = VkStructureType.VideoFormatPropertiesKHR;
    }
}
