/*
 * Plain 24-byte element giving the sampler, image view and image layout for an image descriptor;
 * ImageLayout defaults to Undefined.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkDescriptorImageInfo {
    [FieldOffset(0)] public VkSampler Sampler;
    [FieldOffset(8)] public VkImageView ImageView;
    [FieldOffset(16)] public VkImageLayout ImageLayout = VkImageLayout.Undefined;

    public VkDescriptorImageInfo() { }
}
