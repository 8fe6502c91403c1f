/*
 * Factory methods for common subresource ranges: the whole image through the remaining-levels and
 * remaining-layers markers, one mip of one layer, several mips of one layer, or several layers of
 * one mip.
 */
namespace Ellatix.VulkanApi.Abstractions;

public static class Subresources
{
    /// <summary>
    /// The remaining markers make this range fit any image without knowing its counts, whereas
    /// ImageEx.GetFullRange fills in explicit counts.
    /// </summary>
    public static VkImageSubresourceRange Full(VkImageAspectFlags aspectMask)
    {
        return new VkImageSubresourceRange
        {
            AspectMask = aspectMask,
            BaseMipLevel = 0,
            LevelCount = VK.REMAINING_MIP_LEVELS,
            BaseArrayLayer = 0,
            LayerCount = VK.REMAINING_ARRAY_LAYERS,
        };
    }

    public static VkImageSubresourceRange Single(VkImageAspectFlags aspectMask, int mipLevel = 0, int arrayLayer = 0)
    {
        return new VkImageSubresourceRange
        {
            AspectMask = aspectMask,
            BaseMipLevel = mipLevel,
            LevelCount = 1,
            BaseArrayLayer = arrayLayer,
            LayerCount = 1,
        };
    }

    /// <summary>
    /// For example, Mips(aspect, 2, 3) covers levels 2, 3 and 4 of layer 0.
    /// </summary>
    public static VkImageSubresourceRange Mips(VkImageAspectFlags aspectMask, int baseMipLevel, int levelCount, int arrayLayer = 0)
    {
        return new VkImageSubresourceRange
        {
            AspectMask = aspectMask,
            BaseMipLevel = baseMipLevel,
            LevelCount = levelCount,
            BaseArrayLayer = arrayLayer,
            LayerCount = 1,
        };
    }

    /// <summary>
    /// For example, Layers(aspect, 1, 4) covers layers 1 to 4 at mip 0.
    /// </summary>
    public static VkImageSubresourceRange Layers(VkImageAspectFlags aspectMask, int baseArrayLayer, int layerCount, int mipLevel = 0)
    {
        return new VkImageSubresourceRange
        {
            AspectMask = aspectMask,
            BaseMipLevel = mipLevel,
            LevelCount = 1,
            BaseArrayLayer = baseArrayLayer,
            LayerCount = layerCount,
        };
    }
}
