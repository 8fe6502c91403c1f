/*
 * Describes a slot carved out of an image view: a layer range, a texel offset and extent, and the
 * partitioner that produced it, or none for a view used whole. Partitioners build these by copying
 * their backing partition with new offsets, and Free hands one back only to partitioners that can
 * recycle.
 */
using Ellatix.Numerics;

namespace Ellatix.VulkanApi.Abstractions;

/// <summary>
///     Represents an resource view description of a slot allocated by a <see cref="IImageViewPartitioner" />.
/// </summary>
public readonly record struct ImageViewPartitionInfo(
    ImageViewEx ImageView,
    int ArrayCount,
    int ArrayOffset,
    VkExtent3D Extent,
    VkOffset3D Offset,
    IImageViewPartitioner Partitioner)
{
    public record struct CreateInfo(VkExtent3D Extent, int LayerCount);

    public bool IsFullPartition => Partitioner == null;

    public ImageEx Image => ImageView.Image;
    public VkImage VkImage => Image.VkImage;

    /// <summary>
    /// Shifts the view's base layer by ArrayOffset, so offset 2 on a view starting at layer 4 gives
    /// base layer 6, spanning ArrayCount layers.
    /// </summary>
    public VkImageSubresourceRange LocalSubresourceRange =>
        ImageView.SubresourceRange with
        {
            BaseArrayLayer = ImageView.SubresourceRange.BaseArrayLayer + ArrayOffset,
            LayerCount = ArrayCount
        };

    /// <summary>
    /// Does nothing for a full partition or for a partitioner that cannot recycle.
    /// </summary>
    public void Free()
    {
        if (Partitioner is IRecycleImageViewPartitioner recycler)
            recycler.FreePartition(this);
    }

    /// <summary>
    /// Divides by the whole image's size, so x = 256 in a 1024-wide image gives 0.25.
    /// </summary>
    public float3 GetNormalizedOffset()
    {
        var imageExtent = Image.Extent;
        return new float3((float) Offset.X / imageExtent.Width, (float) Offset.Y / imageExtent.Height, (float) Offset.Z / imageExtent.Depth);
    }

    public float3 GetNormalizedExtent()
    {
        var imageExtent = Image.Extent;
        return new float3((float) Extent.Width / imageExtent.Width, (float) Extent.Height / imageExtent.Height, (float) Extent.Depth / imageExtent.Depth);
    }
}
