/*
 * Holds a created image view together with its source image, view type, subresource range, and the
 * device and allocator needed to destroy it. It presents itself through the view and
 * subresource-range interfaces, and it converts, explicitly or implicitly, into a partition
 * description covering the whole view.
 */
using Ellatix.Pointers.Allocation;

namespace Ellatix.VulkanApi.Abstractions;

public readonly partial struct ImageViewEx : IDisposable, INullable, IImageView, IImageSubresourceRange
{
    readonly Device mDevice;
    readonly VkAllocator mAllocator;

    public readonly ImageEx Image;
    public readonly VkImageView VkImageView;
    public readonly VkImageViewType Type;
    public readonly VkImageSubresourceRange SubresourceRange;

    public ImageViewEx(
        Device device,
        ImageEx image,
        VkImageView imageView,
        VkImageViewType imageViewType,
        VkImageSubresourceRange subresourceRange,
        VkAllocator allocator)
    {
        mDevice = device;
        mAllocator = allocator;
        
        Image = image;
        VkImageView = imageView;
        Type = imageViewType;
        SubresourceRange = subresourceRange;
    }
    
    VkImageView IImageView.VkImageView => VkImageView;
    VkImage IImageSubresourceRange.VkImage => Image.VkImage;
    VkImageSubresourceRange IImageSubresourceRange.SubresourceRange => SubresourceRange;

    /// <summary>
    /// This is the extent at the view's base mip: each dimension is halved once per level and
    /// clamped to 1. For example, width 1024 at base mip 3 gives 128, while width 4 gives 1. Depth
    /// is kept only for 3D views and is 1 otherwise.
    /// </summary>
    VkExtent3D IImageSubresourceRange.Extent => new()
    {
        Width = Math.Max(1, Image.Extent.Width >> SubresourceRange.BaseMipLevel),
        Height = Math.Max(1, Image.Extent.Height >> SubresourceRange.BaseMipLevel),
        Depth = Type == VkImageViewType.Image3D ? Math.Max(1, Image.Extent.Depth >> SubresourceRange.BaseMipLevel) : 1,
    };
    
    public void Dispose()
    {
        // Only the view is destroyed; the image stays with Image and is freed through its own
        // Dispose.
        mDevice.DestroyImageView(VkImageView, mAllocator);
    }

    public ImageViewPartitionInfo AsPartition()
    {
        if (IsNull())
        {
            throw new NullReferenceException(nameof(VkImageView));
        }

        // The partition spans every array layer of the view, starting at view layer 0 with a zero
        // offset; the remaining-layers count stands for the layers from the view's base to the end.
        var layerCount = SubresourceRange.LayerCount == VK.REMAINING_ARRAY_LAYERS
            ? Image.AllocationInfo.ArrayLayers - SubresourceRange.BaseArrayLayer
            : SubresourceRange.LayerCount;
        var layerIndex = 0;
        
        // For an image with 6 layers viewed from base layer 2 with the remaining-layers count,
        // ArrayCount is 4 and ArrayOffset is 0; Partitioner is left null.
        return new ImageViewPartitionInfo(
            ImageView: this,
            ArrayCount: layerCount,
            ArrayOffset: layerIndex,
            Extent: Image.Extent,
            Offset: new VkOffset3D(),
            Partitioner: null
        );
    }
    
    /// <summary>
    /// The conversion goes through AsPartition, so converting a view that IsNull reports as null
    /// throws NullReferenceException.
    /// </summary>
    public static implicit operator ImageViewPartitionInfo(ImageViewEx inValue) => inValue.AsPartition();
}
