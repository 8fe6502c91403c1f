/*
 * Extension and helper methods that record Vulkan transfer work on a caller-supplied command
 * buffer: staging CPU data into buffers, copying buffers into image mip levels and layers,
 * generating mipmaps by blitting, and setting viewport and debug labels. Image uploads are wrapped
 * in a pair of barriers: one moves the whole image into TransferDstOptimal before the copies, and
 * one moves it into ShaderReadOnlyOptimal afterwards. GenerateMipmaps expects an image already in
 * ShaderReadOnlyOptimal with level 0 filled, and leaves it in ShaderReadOnlyOptimal again. None of
 * these methods submits work; the commands only run once the caller submits the command buffer.
 * The partition and buffer freeing helpers send a resource back to its partitioner or allocator.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using Ellatix;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.Pointers.Extensions;
using Ellatix.ShaderCApi;
using Ellatix.TextureApi;
using Ellatix.TextureApi.Abstractions;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using CommunityToolkit.HighPerformance;

namespace RenderCore;

public static class VkUtils
{
    /// <summary>
    /// Used for both queue family indices in every barrier here; -1 read as an unsigned 32-bit
    /// value is all bits set, the Vulkan "ignored" value, so no barrier transfers queue ownership.
    /// </summary>
    private const int QueueFamilyIgnored = -1;

    /// <summary>
    /// Relies on a conversion from TextureFormat to VkFormat that happens without any mapping table
    /// in this method.
    /// </summary>
    public static VkFormat ToVkFormat(this TextureFormat textureFormat) => textureFormat;


    /// <summary>
    /// A partitioned buffer goes back to its partitioner, and a whole buffer goes back to its
    /// allocator.
    /// </summary>
    public static void FreePartitionOrBuffer(this BufferPartitionInfo buffer)
    {
        // When a partitioner is set, the allocator branch below is skipped even if the partitioner
        // cannot recycle.
        if (buffer.Partitioner is not null)
        {
            // Only recycling partitioners take partitions back; for any other partitioner this
            // method frees nothing.
            if (buffer.Partitioner is IRecycleBufferPartitioner partitioner)
                partitioner.FreePartition(in buffer);
            return;
        }

        // Reached only for unpartitioned buffers, and only when the allocator implements
        // IBufferAllocator.
        if (buffer.BufferInfo.AllocationInfo.Allocator is IBufferAllocator blockAllocator)
            blockAllocator.FreeAllocation(buffer.BufferInfo);
    }

    /// <summary>
    /// Works like FreePartitionOrBuffer, but for image views.
    /// </summary>
    public static void FreePartitionOrImage(this ImageViewPartitionInfo image)
    {
        if (image.Partitioner is not null)
        {
            if (image.Partitioner is IRecycleImageViewPartitioner partitioner)
                partitioner.FreePartition(in image);
            return;
        }

        // The image view is disposed only on this path; in the partitioned path, the view is left
        // to the partitioner.
        if (image.Image.AllocationInfo.Allocator is IImageAllocator imageAllocator)
        {
            imageAllocator.FreeAllocation(image.Image.AllocationInfo);
            image.ImageView.Dispose();
        }
    }


    #region VkBuffer

    /// <summary>
    /// Copies the BufferEx create fields into a VkBufferCreateInfo one to one, with no defaults or
    /// checks, so size, usage and sharing settings must already be valid.
    /// </summary>
    public static unsafe VkBufferCreateInfo GetBufferCreateInfo(
        this BufferEx.CreateInfo createInfo)
    {
        var bufferCreateInfo = new VkBufferCreateInfo
        {
            Flags = createInfo.BufferFlags,
            Size = createInfo.BufferSize,
            Usage = createInfo.BufferUsage,
            SharingMode = createInfo.BufferSharingMode,
            QueueFamilyIndexCount = createInfo.BufferQueueFamilyIndexCount,
            QueueFamilyIndices = createInfo.BufferQueueFamilyIndices,
        };
        return bufferCreateInfo;
    }

    /// <summary>
    /// Builds the allocation request from the Alloc* preferences, and passes on the Next value from
    /// the nested AllocationInfo.
    /// </summary>
    public static AllocationInfo.CreateInfo GetBufferAllocInfo(this BufferEx.CreateInfo createInfo)
    {
        var bufferAllocInfo = new AllocationInfo.CreateInfo
        {
            Preference = createInfo.AllocPreference,
            PreferredProperties = createInfo.AllocPreferredProperties,
            Priority = createInfo.AllocPriority,
            RequiredProperties = createInfo.AllocRequiredProperties,
            Next = createInfo.AllocationInfo.Next
        };
        return bufferAllocInfo;
    }

    /// <summary>
    /// Copies src into a new staging buffer from the pool, then records a copy from the start of
    /// that staging buffer to targetOffset in targetBuffer; the copy only runs when the command
    /// buffer is submitted, and this method does not release the staging buffer.
    /// </summary>
    public static void StageAndUploadToBuffer(
        StagingPool stagingPool,
        VkBuffer targetBuffer,
        ByteSize targetOffset,
        Span<byte> src,
        CommandBuffer commandBuffer = default)
    {
        // A default CommandBuffer means the caller passed none, so the pool's next command buffer
        // receives the copy.
        if (commandBuffer.IsNull())
            commandBuffer = stagingPool.NextCommandBuffer();

        var stagingBuffer = stagingPool.AddStagingBuffer(ByteSize.Of<byte>(src));

        // The mapping is scoped, so it is disposed right after the CPU copy and before the GPU
        // copy is recorded.
        using (var map = stagingBuffer.Map())
        {
            src.CopyTo(map.AsSpan());
        }

        // The copy length is the staging buffer's BufferSize, and the source offset is zero.
        commandBuffer.CopyBuffer(
            stagingBuffer.VkBuffer,
            targetBuffer, new VkBufferCopy
            {
                Size = stagingBuffer.BufferSize,
                DstOffset = targetOffset,
                SrcOffset = ByteSize.Zero,
            });
    }

    /// <summary>
    /// Reinterprets the unmanaged elements as raw bytes; for example, a span of 4 floats becomes 16
    /// bytes.
    /// </summary>
    public static void StageAndUploadToBuffer<T>(
        StagingPool stagingPool,
        VkBuffer targetBuffer,
        ByteSize targetOffset,
        Span<T> srcData,
        CommandBuffer commandBuffer = default) where T : unmanaged =>
        StageAndUploadToBuffer(
            stagingPool,
            targetBuffer,
            targetOffset,
            srcData.AsBytes(),
            commandBuffer);

    /// <summary>
    /// Writes each region from sourceData into the mapped targetBuffer, either as a plain byte copy
    /// or with nearest-neighbour scaling.
    /// </summary>
    public static unsafe void StageTextureRegionsToBuffer(
        byte* sourceData,
        BufferEx targetBuffer,
        IEnumerable<StagingRegion> regionsToStage,
        float scaleFactor)
    {
        // The mapping lives until the method returns, so both staging paths write through
        // bufferStart while it is mapped.
        using var _ = targetBuffer.Map();
        var bufferStart = _.AsSpan().AsPointer();

        // float.Epsilon is the smallest positive float, so only a scaleFactor of exactly 1.0 takes
        // the direct copy path.
        if (Math.Abs(scaleFactor - 1) < float.Epsilon)
        {
            StageRegions(sourceData, regionsToStage, bufferStart);
            return;
        }

        StageRegionsWithScaling(sourceData, bufferStart, regionsToStage, scaleFactor);
    }

    /// <summary>
    /// Resamples each region block by block with nearest neighbour: each destination row and column
    /// maps back to the source through the inverse scale, and the destination rows are packed with
    /// no padding.
    /// </summary>
    private static unsafe void StageRegionsWithScaling(
        byte* source,
        byte* destination,
        IEnumerable<StagingRegion> regionsToStage,
        float scaleFactor)
    {
        float invScaleFactor = 1.0f / scaleFactor;
        foreach (var region in regionsToStage)
        {
            var srcPtr = source + region.SourceStartOffset;
            var dstPtr = destination + region.DestinationOffset;

            // The row count comes from the total size and the pitch; for example, 4096 bytes at a
            // 512-byte pitch gives 8 rows.
            ByteSize srcRowCount = region.SizeInBytes / region.RowPitch;

            // Rounds up so partial rows are kept: 5 rows at scale 0.5 gives ceil(2.5) = 3
            // destination rows.
            int dstRowCount = (int)MathF.Ceiling((ulong)srcRowCount * scaleFactor);
            // Despite its name, this value counts blocks, because it is multiplied by
            // BlockSizeBytes below to give the destination row size.
            int dstRowWidthBytes = (int)MathF.Ceiling(region.RowWidthInBlocks * scaleFactor);

            ByteSize srcRowSize = region.RowPitch;
            // Destination rows are tightly packed at width times block size, while source rows
            // step by RowPitch.
            ByteSize dstRowSize = dstRowWidthBytes * region.BlockSizeBytes;

            for (int row = 0; row < dstRowCount; row++)
            {
                // Clamps to the last source row so the rounded-up destination rows never read past
                // the region; at scale 0.5, destination row 3 reads source row min(7, 6) = 6.
                ByteSize srcRow = (ByteSize)Math.Min((ulong)srcRowCount - 1, row * invScaleFactor);
                var srcRowPtr = srcPtr + (srcRow * srcRowSize);
                var dstRowPtr = dstPtr + (row * dstRowSize);

                for (int col = 0; col < dstRowWidthBytes; col++)
                {
                    // The same clamp per column: with 8 source blocks at scale 0.5, destination
                    // column 3 takes source block min(7, 6) = 6. A scale above 1 repeats source
                    // blocks.
                    int srcCol = Math.Min(region.RowWidthInBlocks - 1, (int)(col * invScaleFactor));
                    var srcColPtr = srcRowPtr + (srcCol * region.BlockSizeBytes);
                    var dstColPtr = dstRowPtr + (col * region.BlockSizeBytes);

                    // Copies one whole block at a time, so compressed block formats are never
                    // split.
                    NativeMemory.Copy(srcColPtr, dstColPtr, (nuint)region.BlockSizeBytes);
                }
            }
        }
    }


    /// <summary>
    /// Copies each region as a plain run of bytes, from its source offset to its destination
    /// offset.
    /// </summary>
    private static unsafe void StageRegions(
        byte* sourceData,
        IEnumerable<StagingRegion> regionsToStage,
        byte* bufferStart)
    {
        foreach (var stagingRegion in regionsToStage)
        {
            Mem.Copy(
                (Ptr)(sourceData + stagingRegion.SourceStartOffset),
                (Ptr)(bufferStart + stagingRegion.DestinationOffset),
                stagingRegion.SizeInBytes);
        }
    }

    /// <summary>
    /// Records one buffer-to-image copy per upload region, each covering the full size of its base
    /// mip level, between the two layout transitions.
    /// </summary>
    public static void UploadBufferRegionsToImage(
        CommandBuffer commandBuffer,
        BufferEx stagingBuffer,
        in ImageAllocationInfo targetImage,
        List<UploadRegion> uploadRegions)
    {
        VkImageSubresourceRange subresourceRange = new VkImageSubresourceRange
        {
            BaseMipLevel = 0,
            BaseArrayLayer = 0,
            AspectMask = VkImageAspectFlags.Color,
            LayerCount = targetImage.ArrayLayers,
            LevelCount = targetImage.MipLevels
        };

        VkImage image = targetImage.Image;

        TransitionPipelineForUpload(commandBuffer, targetImage, image);

        // The stack buffer grows with the number of regions, so very long region lists use a lot
        // of stack.
        Span<VkBufferImageCopy> regions = stackalloc VkBufferImageCopy[uploadRegions.Count];

        int baseArrayLayer = subresourceRange.BaseArrayLayer;

        int dataIndex = 0;
        var imageExtent = targetImage.Extent;
        // Left at zero, so every shifted offset below stays zero and each copy starts at the image
        // origin.
        var imageOffset = new VkOffset3D();
        foreach (var uploadRegion in uploadRegions)
        {
            // Each region's extent is the image extent shifted right by its level and clamped to
            // at least 1: 256x128x1 at level 3 gives 32x16x1, because a depth of 1>>3 = 0 is
            // raised to 1.
            regions[dataIndex++] = new VkBufferImageCopy
            {
                BufferOffset = uploadRegion.BufferOffset,
                ImageSubresource = new VkImageSubresourceLayers
                {
                    AspectMask = subresourceRange.AspectMask,
                    MipLevel = uploadRegion.BaseLevel,
                    BaseArrayLayer = uploadRegion.BaseLayer + baseArrayLayer,
                    LayerCount = uploadRegion.LayerCount
                },
                ImageOffset = new VkOffset3D(
                    Math.Max(0, imageOffset.X >> uploadRegion.BaseLevel),
                    Math.Max(0, imageOffset.Y >> uploadRegion.BaseLevel),
                    Math.Max(0, imageOffset.Z >> uploadRegion.BaseLevel)),
                ImageExtent = new VkExtent3D(
                    Math.Max(1, imageExtent.Width >> uploadRegion.BaseLevel),
                    Math.Max(1, imageExtent.Height >> uploadRegion.BaseLevel),
                    Math.Max(1, imageExtent.Depth >> uploadRegion.BaseLevel))
            };
        }

        commandBuffer.CopyBufferToImage(
            stagingBuffer.VkBuffer,
            image,
            VkImageLayout.TransferDstOptimal,
            regions);

        // Makes the transfer writes visible to fragment shader reads.
        TransitionPipelineFromUpload(commandBuffer, targetImage, image);
    }

    /// <summary>
    /// Specify an explicit layer to upload to only that layer otherwise all layers will be
    /// uploaded at their dimensions.
    /// </summary>
    public static void UploadBufferToImage(
        CommandBuffer commandBuffer,
        in VkBuffer sourceBuffer,
        in ImageAllocationInfo targetImage,
        in Span<int> mipBufferSizes,
        int explicitLayer = -1)
    {
        // An empty mipBufferSizes copies only mip 0 from buffer offset 0. Otherwise the buffer
        // must hold every layer one after another, each layer with the same sequence of mip sizes,
        // and explicitLayer is not used in that branch.
        int numMipLevels = mipBufferSizes.Length;
        VkImage image = targetImage.Image;

        TransitionPipelineForUpload(commandBuffer, targetImage, image);

        if (mipBufferSizes.Length is 0)
        {
            commandBuffer.CopyBufferToImage(
                sourceBuffer,
                image,
                layout: VkImageLayout.TransferDstOptimal,
                new VkBufferImageCopy
                {
                    ImageSubresource = new VkImageSubresourceLayers
                    {
                        AspectMask = VkImageAspectFlags.Color,
                        MipLevel = 0,
                        BaseArrayLayer = explicitLayer is -1 ? 0 : explicitLayer,
                        LayerCount = explicitLayer is -1 ? targetImage.ArrayLayers : 1
                    },
                    ImageExtent = targetImage.Extent
                });
        }
        else
        {
            // One region per layer and mip; for example, 2 layers with mip sizes [64, 16, 4] give
            // 6 regions, and layer 1's mip 0 sits at index 3, buffer offset 84.
            Span<VkBufferImageCopy> regions = stackalloc VkBufferImageCopy[targetImage.ArrayLayers * numMipLevels];

            int dataIndex = 0;
            ByteSize runningBufferOffset = ByteSize.Zero;
            for (int layer = 0; layer < targetImage.ArrayLayers; layer++)
            {
                var imageExtent = targetImage.Extent;
                var imageOffset = new VkOffset3D();
                for (int mipLevel = 0; mipLevel < numMipLevels; mipLevel++)
                {
                    regions[layer * numMipLevels + mipLevel] = new VkBufferImageCopy
                    {
                        BufferOffset = runningBufferOffset,
                        ImageSubresource = new VkImageSubresourceLayers
                        {
                            AspectMask = VkImageAspectFlags.Color,
                            MipLevel = mipLevel,
                            BaseArrayLayer = layer + dataIndex,
                            LayerCount = 1
                        },
                        ImageOffset = imageOffset,
                        ImageExtent = imageExtent
                    };

                    // Halves the extent for each mip level with a minimum of 1: 100x60x1 becomes
                    // 50x30x1, then 25x15x1, then 12x7x1. The offset starts at zero and so stays
                    // zero.
                    imageExtent.Width = Math.Max(1, imageExtent.Width / 2);
                    imageExtent.Height = Math.Max(1, imageExtent.Height / 2);
                    imageExtent.Depth = Math.Max(1, imageExtent.Depth / 2);
                    imageOffset.X = Math.Max(0, imageOffset.X / 2);
                    imageOffset.Y = Math.Max(0, imageOffset.Y / 2);
                    imageOffset.Z = Math.Max(0, imageOffset.Z / 2);

                    // Adds the size of the current mip, so the offset keeps growing across layers;
                    // the buffer must really hold that many bytes for each layer.
                    runningBufferOffset += mipBufferSizes[mipLevel];
                }
            }

            commandBuffer.CopyBufferToImage(
                sourceBuffer,
                image,
                layout: VkImageLayout.TransferDstOptimal,
                regions);
        }

        TransitionPipelineFromUpload(commandBuffer, targetImage, image);
    }

    /// <summary>
    /// Covers every mip level and layer, so the whole image ends up in ShaderReadOnlyOptimal,
    /// including parts the copy did not write.
    /// </summary>
    private static void TransitionPipelineFromUpload(
        CommandBuffer commandBuffer, ImageAllocationInfo targetImage, VkImage image)
    {
        commandBuffer.PipelineBarrier(
            VkPipelineStageFlags.Transfer,
            VkPipelineStageFlags.FragmentShader,
            imageMemoryBarriers: new VkImageMemoryBarrier
            {
                SrcAccessMask = VkAccessFlags.TransferWrite,
                DstAccessMask = VkAccessFlags.ShaderRead,
                OldLayout = VkImageLayout.TransferDstOptimal,
                NewLayout = VkImageLayout.ShaderReadOnlyOptimal,
                SrcQueueFamilyIndex = QueueFamilyIgnored,
                DstQueueFamilyIndex = QueueFamilyIgnored,
                Image = image,
                SubresourceRange = new VkImageSubresourceRange
                {
                    AspectMask = VkImageAspectFlags.Color,
                    BaseMipLevel = 0,
                    LevelCount = targetImage.MipLevels,
                    BaseArrayLayer = 0,
                    LayerCount = targetImage.ArrayLayers
                }
            });
    }

    /// <summary>
    /// Uses Undefined as the old layout, so Vulkan may discard the image's earlier contents,
    /// including mips or layers the upload does not overwrite.
    /// </summary>
    private static void TransitionPipelineForUpload(
        CommandBuffer commandBuffer, ImageAllocationInfo targetImage, VkImage image)
    {
        commandBuffer.PipelineBarrier(
            VkPipelineStageFlags.FragmentShader,
            VkPipelineStageFlags.Transfer,
            imageMemoryBarriers: new VkImageMemoryBarrier
            {
                SrcAccessMask = VkAccessFlags.None,
                DstAccessMask = VkAccessFlags.TransferWrite,
                OldLayout = VkImageLayout.Undefined,
                NewLayout = VkImageLayout.TransferDstOptimal,
                SrcQueueFamilyIndex = QueueFamilyIgnored,
                DstQueueFamilyIndex = QueueFamilyIgnored,
                Image = image,
                SubresourceRange = new VkImageSubresourceRange
                {
                    AspectMask = VkImageAspectFlags.Color,
                    BaseMipLevel = 0,
                    LevelCount = targetImage.MipLevels,
                    BaseArrayLayer = 0,
                    LayerCount = targetImage.ArrayLayers
                }
            });
    }


    /// <summary>
    /// Fills mips 1 and above by blitting each level from the one before it with linear filtering.
    /// The source level must be in TransferSrcOptimal and the destination level in
    /// TransferDstOptimal, which is why each level is switched between these layouts inside the
    /// loop.
    /// </summary>
    public static void GenerateMipmaps(
        CommandBuffer commandBuffer,
        in ImageAllocationInfo targetImage)
    {
        int mipLevels = targetImage.MipLevels;
        VkImage image = targetImage.Image;

        #region First Setup

        // Moves every level and layer from ShaderReadOnlyOptimal to TransferSrcOptimal, so level 0
        // can act as the first blit source.
        commandBuffer.PipelineBarrier(
            VkPipelineStageFlags.BottomOfPipe,
            VkPipelineStageFlags.Transfer,
            imageMemoryBarriers: new VkImageMemoryBarrier
            {
                SrcAccessMask = VkAccessFlags.None,
                DstAccessMask = VkAccessFlags.TransferRead,
                OldLayout = VkImageLayout.ShaderReadOnlyOptimal,
                NewLayout = VkImageLayout.TransferSrcOptimal,
                SrcQueueFamilyIndex = QueueFamilyIgnored,
                DstQueueFamilyIndex = QueueFamilyIgnored,
                Image = image,
                SubresourceRange = new VkImageSubresourceRange
                {
                    AspectMask = VkImageAspectFlags.Color,
                    BaseMipLevel = 0,
                    LevelCount = mipLevels,
                    BaseArrayLayer = 0,
                    LayerCount = targetImage.ArrayLayers
                }
            });

        #endregion

        var extent = targetImage.Extent;

        // The blit and the barriers in this loop use a layer count of 1 from layer 0, so only
        // array layer 0 gets generated mips.
        for (int mipLevel = 1; mipLevel < mipLevels; mipLevel++)
        {
            var blitInfo = new VkImageBlit
            {
                SrcSubresource = new VkImageSubresourceLayers
                {
                    AspectMask = VkImageAspectFlags.Color,
                    LayerCount = 1,
                    MipLevel = mipLevel - 1
                },
                DstSubresource = new VkImageSubresourceLayers
                {
                    AspectMask = VkImageAspectFlags.Color,
                    LayerCount = 1,
                    MipLevel = mipLevel
                }
            };

            // SrcOffsets[0] stays at zero, and [1] is the far corner of the previous level: for a
            // width of 300 at mipLevel 2, the source X is 150 and the destination X is 75.
            blitInfo.SrcOffsets[1] = new VkOffset3D
            {
                X = Math.Max(extent.Width >> (mipLevel - 1), 1),
                Y = Math.Max(extent.Height >> (mipLevel - 1), 1),
                Z = Math.Max(extent.Depth >> (mipLevel - 1), 1)
            };

            blitInfo.DstOffsets[1] = new VkOffset3D
            {
                X = Math.Max(extent.Width >> mipLevel, 1),
                Y = Math.Max(extent.Height >> mipLevel, 1),
                Z = Math.Max(extent.Depth >> mipLevel, 1)
            };

            var subresourceRange = new VkImageSubresourceRange
            {
                AspectMask = VkImageAspectFlags.Color,
                BaseMipLevel = mipLevel,
                LayerCount = 1,
                LevelCount = 1
            };

            // Discarding the contents with Undefined is acceptable because the blit is about to
            // overwrite this level.
            commandBuffer.PipelineBarrier(
                VkPipelineStageFlags.Transfer,
                VkPipelineStageFlags.Transfer,
                imageMemoryBarriers: new VkImageMemoryBarrier
                {
                    SrcAccessMask = VkAccessFlags.None,
                    DstAccessMask = VkAccessFlags.TransferWrite,
                    OldLayout = VkImageLayout.Undefined,
                    NewLayout = VkImageLayout.TransferDstOptimal,
                    SrcQueueFamilyIndex = QueueFamilyIgnored,
                    DstQueueFamilyIndex = QueueFamilyIgnored,
                    Image = image,
                    SubresourceRange = subresourceRange
                });

            commandBuffer.BlitImage(
                image,
                VkImageLayout.TransferSrcOptimal,
                image,
                VkImageLayout.TransferDstOptimal,
                blitInfo,
                VkFilter.Linear);

            // The freshly written level becomes the source for the next iteration's blit.
            commandBuffer.PipelineBarrier(
                VkPipelineStageFlags.Transfer,
                VkPipelineStageFlags.Transfer,
                imageMemoryBarriers: new VkImageMemoryBarrier
                {
                    SrcAccessMask = VkAccessFlags.TransferWrite,
                    DstAccessMask = VkAccessFlags.TransferRead,
                    OldLayout = VkImageLayout.TransferDstOptimal,
                    NewLayout = VkImageLayout.TransferSrcOptimal,
                    SrcQueueFamilyIndex = QueueFamilyIgnored,
                    DstQueueFamilyIndex = QueueFamilyIgnored,
                    Image = image,
                    SubresourceRange = subresourceRange
                });
        }

        // By this point every level is in TransferSrcOptimal (level 0 from the first barrier, the
        // rest from the loop), so a single barrier over all levels can move them to shader reads.
        commandBuffer.PipelineBarrier(
            VkPipelineStageFlags.Transfer,
            VkPipelineStageFlags.FragmentShader,
            imageMemoryBarriers: new VkImageMemoryBarrier
            {
                SrcAccessMask = VkAccessFlags.TransferRead,
                DstAccessMask = VkAccessFlags.ShaderRead,
                OldLayout = VkImageLayout.TransferSrcOptimal,
                NewLayout = VkImageLayout.ShaderReadOnlyOptimal,
                SrcQueueFamilyIndex = QueueFamilyIgnored,
                DstQueueFamilyIndex = QueueFamilyIgnored,
                Image = image,
                SubresourceRange = new VkImageSubresourceRange
                {
                    AspectMask = VkImageAspectFlags.Color,
                    BaseMipLevel = 0,
                    LevelCount = mipLevels,
                    BaseArrayLayer = 0,
                    LayerCount = targetImage.ArrayLayers
                }
            });
    }

    #endregion

    /// <summary>
    /// Sets up compiler options with the default include callbacks, targeting the Vulkan
    /// environment with a target environment version of 0.
    /// </summary>
    public static CompileOptions CreateNewShaderCompileOptions()
    {
        var compileOptions = ShaderC.CreateCompilerOptions();
        compileOptions.SetDefaultIncludeCallbacks();
        compileOptions.SetTargetEnv(TargetEnv.Vulkan, targetEnvVersion: 0);

        return compileOptions;
    }

    /// <summary>
    /// Sets viewport 0 and scissor 0 to the same rectangle at the origin, with a depth range of 0
    /// to 1, so nothing outside viewportSize is drawn.
    /// </summary>
    public static void SetViewportSize(CommandBuffer commandBuffer, int2 viewportSize)
    {
        var offset = new VkOffset2D(0, 0);
        var size = viewportSize;
        var viewport = new VkViewport
        {
            X = offset.X,
            Y = offset.Y,
            Width = size.X,
            Height = size.Y,
            MinDepth = 0,
            MaxDepth = 1
        };
        commandBuffer.SetViewport(0, viewport);
        commandBuffer.SetScissor(0, new VkRect2D
            { Offset = offset, Extent = new VkExtent2D(size.X, size.Y) });
    }

    /// <summary>
    /// Writes the UTF-8 bytes, then a zero at dest[byteCount]. The destination must therefore hold
    /// byteCount + 1 bytes, and byteCount must equal the exact encoded length.
    /// </summary>
    private static unsafe void EncodeStringNullTerminated(string label, byte* dest, int byteCount)
    {
        fixed (char* srcPtr = label)
            Encoding.UTF8.GetBytes(srcPtr, label.Length, dest, byteCount);
        dest[byteCount] = 0; // Manually add the null terminator
    }

    /// <summary>
    /// Because of the Conditional attribute, calls to this method and the evaluation of their
    /// arguments are removed from builds without DEBUG.
    /// </summary>
    [Conditional("DEBUG")]
    public static unsafe void BeginGpuDebugLabel(CommandBuffer commandBuffer, string label, float4 color)
    {
        // Need to use UTF8 to include non-ASCII characters
        int byteCount = Encoding.UTF8.GetByteCount(label) + 1;
        // The size includes the terminator: the label "é" encodes to 2 bytes, so 3 bytes are
        // allocated. Long labels consume stack in proportion to their length.
        byte* labelBuffer = stackalloc byte[byteCount];

        // Passes the length without the terminator, which EncodeStringNullTerminated then writes
        // itself.
        EncodeStringNullTerminated(label, labelBuffer, byteCount - 1);

        // Vulkan expects a null-terminated string
        commandBuffer.BeginDebugUtilsLabelEXT(new VkDebugUtilsLabelEXT
        {
            Color = color,
            LabelName = labelBuffer
        });
    }

    /// <summary>
    /// The body is empty, so this overload pushes no label in any build.
    /// </summary>
    [Conditional("DEBUG")]
    public static void BeginGpuDebugLabel(CommandBuffer commandBuffer, string label)
    {
    }

    /// <summary>
    /// Pops the most recently pushed debug label; calls are likewise removed from builds without
    /// DEBUG.
    /// </summary>
    [Conditional("DEBUG")]
    public static void EndGpuDebugLabel(CommandBuffer commandBuffer) => commandBuffer.EndDebugUtilsLabelEXT();
}
