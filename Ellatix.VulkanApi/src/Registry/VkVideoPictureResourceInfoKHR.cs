/*
 * Native picture-resource record for video coding: coded offset and extent as 8-byte pairs, a
 * 4-byte base array layer padded to 40, then the image-view handle at 40.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkVideoPictureResourceInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkOffset2D CodedOffset;
    [FieldOffset(24)] public VkExtent2D CodedExtent;
    [FieldOffset(32)] public int BaseArrayLayer;
    [FieldOffset(40)] public VkImageView ImageViewBinding;

    public VkVideoPictureResourceInfoKHR()
    {
        sType = VkStructureType.VideoPictureResourceInfoKHR;
    }
}
