/*
 * Input for looking up a driver-level handle for an image view, optionally paired with a sampler.
 * Padding after the 4-byte DescriptorType places Sampler at 32.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkImageViewHandleInfoNVX
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkImageView ImageView;
    [FieldOffset(24)] public VkDescriptorType DescriptorType;
    [FieldOffset(32)] public VkSampler Sampler;

    public VkImageViewHandleInfoNVX()
    {
        sType = VkStructureType.ImageViewHandleInfoNVX;
    }
}
