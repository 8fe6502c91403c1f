/*
 * Converts a subresource range into the layers form for one mip level, counted from the range's
 * base; base mip 2 with mipLevel 1 gives level 3.
 */
namespace Ellatix.VulkanApi.Abstractions;

public static class SubresourceExtensions
{
    public static VkImageSubresourceLayers ToLayers(this VkImageSubresourceRange range, int mipLevel = 0)
    {
        return new VkImageSubresourceLayers
        {
           AspectMask = range.AspectMask,
           MipLevel = range.BaseMipLevel + mipLevel,
           BaseArrayLayer = range.BaseArrayLayer,
           LayerCount = range.LayerCount, 
        };
    }
}
