/*
 * Wraps a Vulkan image with an optional default image view and sampler, works out image and view
 * types for creating images, and copies the image back to the CPU. Readback records a one-shot
 * command buffer from a staging pool on the graphics queue. It moves the image to transfer-source
 * layout, copies mip 0 of every layer into a staging buffer, restores the layout, waits, and hands
 * the mapped bytes to a TextureAsset. The With methods return the instance so they chain after
 * Image is assigned, and Dispose releases whatever was created.
 */
using System;
using Ellatix.Buffers;
using Ellatix.Collections;
using Ellatix.IO;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Valdetor.Rendering;
using static Ellatix.Buffers.BinaryWriterExtensions;


namespace Valdetor;

public partial class TextureImg : IDisposable
{
    public readonly string name;
    public ImageEx Image;
    public VkSamplerCreateInfo DefaultSamplerInfo { get; private set; }

    public TextureImg(string name)
    {
        this.name = name;
    }

    public VkExtent3D Extent => Image.Extent;
    public VkFormat Format => Image.Format;
    public int MipLevels => Image.MipLevels;
    public int ArrayLayers => Image.ArrayLayers;
    public int Width => Extent.Width;
    public int Height => Extent.Height;
    public int Depth => Extent.Depth;

    public ImageViewEx DefaultImageView;
    public VkSampler DefaultSampler;


    /// <summary>
    /// Reads ArrayLayers and Depth from the current Image. For example, ArrayLayers 2, Depth 1 and
    /// isCubeMap true give layerNum 12, CubeCompatible, a 2D image type and a CubeArray view.
    /// </summary>
    public void GetImageAndViewTypes(bool isCubeMap, out int layerNum, out VkImageCreateFlags createFlags,
                                     out VkImageType imageType, out VkImageViewType imageViewType)
    {
        layerNum = ArrayLayers;
        imageType = VkImageType._2d;
        imageViewType = ArrayLayers > 1 ? VkImageViewType._2dArray : VkImageViewType._2d;
        if (Depth > 1)
        {
            imageViewType = VkImageViewType._3d;
            imageType = VkImageType._3d;
        }
        createFlags = VkImageCreateFlags.None;

        if (isCubeMap)
        {
            createFlags |= VkImageCreateFlags.CubeCompatible;
            // A cube needs six faces per array layer, so the layer count is multiplied by six.
            layerNum *= 6;
            imageViewType = ArrayLayers > 1 ? VkImageViewType.CubeArray : VkImageViewType.Cube;
        }
    }

    /// <summary>
    /// Starts from a new asset that carries this texture's name.
    /// </summary>
    public TextureAsset Readback()
    {
        var ta = new TextureAsset(name);

        return ReadbackInto(ta);
    }

    /// <summary>
    /// Copies mip level 0 of every layer into ta and waits for the copy. The image is expected in
    /// ShaderReadOnlyOptimal, where UploadImage leaves it, and is returned to it.
    /// </summary>
    public TextureAsset ReadbackInto(TextureAsset ta)
    {
        var range = new VkImageSubresourceRange { AspectMask = VkImageAspectFlags.Color, LevelCount = 1, LayerCount = ArrayLayers };
        using var pool = BVR.Device.CreateStagingPool(BVR.Renderer.Queues.Graphics, 1);
        var cmd = pool.NextCommandBuffer();
        // The staging buffer is sized to the image's whole memory allocation, not to the exact
        // byte count of mip 0.
        var staging = pool.AddStagingBuffer(Image.AllocationInfo.MemAllocationInfo.AllocSize);

        cmd.Begin(VkCommandBufferUsageFlags.OneTimeSubmit);
        // The copy needs TransferSrcOptimal, and this barrier also orders the copy after earlier
        // shader reads.
        cmd.TransitionImages2([new ImageTransition(Image.VkImage, ImageBarrierInfo.Presets.ShaderReadOnlyAny, ImageBarrierInfo.Presets.TransferSrcOptimal, range)]);
        cmd.CopyImageToBuffer(Image.VkImage, VkImageLayout.TransferSrcOptimal, staging.VkBuffer, [new VkBufferImageCopy
        {
            // Mip level and base layer are left at 0, and zero row length and image height mean
            // the buffer rows are tightly packed.
            ImageSubresource = new VkImageSubresourceLayers { AspectMask = VkImageAspectFlags.Color, LayerCount = ArrayLayers },
            ImageExtent = Extent,
        }]);
        cmd.TransitionImages2([new ImageTransition(Image.VkImage, ImageBarrierInfo.Presets.TransferSrcOptimal, ImageBarrierInfo.Presets.ShaderReadOnlyAny, range)]);
        cmd.End();
        // Blocks until the GPU finishes, so the mapped memory already holds the copied pixels; the
        // pool is disposed when the method returns.
        pool.Submit().Wait();

        using var mapped = staging.Map();
        return ta.SetReadback(mapped.AsSpan(), Extent, Format, ArrayLayers);
    }

    public TextureImg WithDefaultImageView(VkImageViewType imageViewType, VkImageAspectFlags imgAspectFlags)
    {
        VkAllocator Allocator = null;
        DefaultImageView = Image.CreateImageView(imageViewType, Image.GetFullRange(imgAspectFlags), Allocator);
        return this;
    }

    public TextureImg WithDefaultSampler(VkSamplerCreateInfo createInfo)
    {
        VkAllocator allocator = null;
        DefaultSampler = BVR.Device.CreateSampler(ref createInfo, allocator);
        // Keeps the settings the sampler was made with so that callers can read them later.
        DefaultSamplerInfo = createInfo;
        return this;
    }

    /// <summary>
    /// The view and the sampler are checked because the With methods may never have run, but Image
    /// is disposed unconditionally and so must be assigned.
    /// </summary>
    public void Dispose()
    {
        if (!DefaultImageView.IsNull())
            DefaultImageView.Dispose();

        if (!DefaultSampler.IsNull())
            BVR.Device.DestroySampler(DefaultSampler, VkAllocator.Null);

        Image.Dispose();
    }
}
