/*
 * Describes the image region a staging copy targets. FromImage covers a whole image starting at
 * the origin, while FromPartition takes the partition's offset, extent and layer-shifted
 * subresource range.
 */
namespace Ellatix.VulkanApi.Abstractions;

public struct ImageStagingRange
{
    public VkImage Image;
    public VkImageSubresourceRange SubresourceRange;
    public VkOffset3D Offset;
    public VkExtent3D Extent;

    /// <summary>
    /// Counts mip levels from the subresource range, not from the image.
    /// </summary>
    public int MipLevels => SubresourceRange.LevelCount;

    public static ImageStagingRange FromImage(VkImage image, VkExtent3D extent3D, VkImageSubresourceRange subresourceRange)
    {
        return new ImageStagingRange
        {
            Image = image,
            SubresourceRange = subresourceRange,
            Offset = new VkOffset3D(),
            Extent = extent3D,
        };
    }

    public static ImageStagingRange FromPartition(ImageViewPartitionInfo subImage)
    {
        return new ImageStagingRange
        {
            Image = subImage.VkImage,
            SubresourceRange = subImage.LocalSubresourceRange,
            Offset = subImage.Offset,
            Extent = subImage.Extent,
        };
    }
}
