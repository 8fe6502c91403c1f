/*
 * Wraps a device-local Vulkan image and a view over it, created either empty for the caller to
 * fill or from a loaded texture asset. Every constructor derives image type, view type, create
 * flags and layer count through GetImageAndViewTypes, allocates through the given IImageAllocator,
 * then creates the view. Asset constructors also take a one-time-submit command buffer from the
 * StagingPool and record the upload into it; the buffer is ended but not submitted here.
 * CreateOptions can cap the size, either by resampling the top level during staging or by starting
 * from a smaller stored level, and missing levels are generated by blits.
 */
using Ellatix.Logging;
using Ellatix.Numerics;
using Ellatix.Pointers.Extensions;
using Ellatix.TextureApi;
using Ellatix.TextureApi.Abstractions;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Valdetor;

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace RenderCore;
/// <summary>
/// A texture implementation that supports 2D and 3D textures, cube maps, 
/// texture arrays, mipmaps, and custom formats.
/// </summary>
public partial class SimpleVkTexture : IDisposable
{
    /// <summary>
    /// A default value means no size limit, no added mip chain and no sRGB conversion. Neither
    /// constructor sets Srgb, so it must be assigned afterwards.
    /// </summary>
    public struct CreateOptions
    {
        /// <summary>
        /// Downsample resamples the top level by a scale factor while staging, ClosestMipLevel
        /// drops the largest stored levels, and None keeps the source size.
        /// </summary>
        public enum ReductionMethod
        {
            None = 0,
            Downsample = 1,
            ClosestMipLevel = 2,
        }

        public bool           Srgb;


        /// <summary>
        /// A MaxDimension of zero or below turns limiting off, and the reduction method is then
        /// ignored.
        /// </summary>
        public bool IsLimitingDimensions => MaxDimension > 0;
        public int  MaxDimension         { get; }

        public ReductionMethod LevelReductionMethod { get; }
        /// <summary>
        /// Only takes effect for sources with exactly one level; the rest of the chain is then
        /// generated on the GPU after the upload.
        /// </summary>
        public bool FillMipChain { get; set; }


        public CreateOptions(int maxDimension, ReductionMethod reductionMethod, bool allocateMipChain = false)
        {
            MaxDimension         = maxDimension;
            LevelReductionMethod = reductionMethod;
            FillMipChain         = allocateMipChain;
        }

        public CreateOptions(bool allocateMipChain)
        {
            MaxDimension         = 0;
            LevelReductionMethod = ReductionMethod.None;
            FillMipChain         = allocateMipChain;
        }
    }

    public readonly ImageEx         ImageEx;
    public readonly ImageViewEx     ImageViewEx;
    public          VkImage         Image           => ImageEx.AllocationInfo.Image;
    public          VkImageView     ImageView       => ImageViewEx.VkImageView;
    /// <summary>
    /// Set from the source texture or the reduced descriptor; the constructors without an asset
    /// leave it false even when a cube map is requested.
    /// </summary>
    public readonly bool            IsCubeMap;

    /// <summary>
    /// Also serves as the lock object for staging, so textures sharing one allocator record their
    /// staging copies one at a time.
    /// </summary>
    private readonly IImageAllocator _allocator;

    /// <summary>
    /// Stays null for the constructors that take no asset.
    /// </summary>
    public string FilePath { get; }

    public int Width    => Extent.Width;
    public int Height   => Extent.Height;
    public int Depth    => Extent.Depth;

    /// <summary>
    /// Starts at level 0 and layer 0 with the color aspect and spans ArrayLayerCount layers and
    /// MipMapCount levels; views use it unless a range is passed.
    /// </summary>
    private VkImageSubresourceRange FullRange => new()
    {
        BaseMipLevel   = 0,
        BaseArrayLayer = 0,
        AspectMask     = VkImageAspectFlags.Color,
        LayerCount     = ArrayLayerCount,
        LevelCount     = MipMapCount
    };

    /// <summary>
    /// Builds a TextureAsset from the path and load settings and forwards to the asset constructor.
    /// </summary>
    public SimpleVkTexture(IImageAllocator allocator, StagingPool stagingPool, string path, TextureLoadSettings[] textureLoadInfos)
        : this(allocator, stagingPool, new TextureAsset(path, textureLoadInfos))
    {
    }

    public SimpleVkTexture(IImageAllocator allocator, StagingPool stagingPool, TextureAsset textureAsset)
    {
        _allocator = allocator;

        var texture = textureAsset.Texture;

        FilePath = textureAsset.FilePath;
        VkExtent3D extent = new(texture.Extent.X, texture.Extent.Y, texture.Extent.Z);

        IsCubeMap = texture.IsCubemap;

        GetImageAndViewTypes(TextureDescriptor.FromTexture(texture), out var layerNum, out var createFlags, out var imageType, out var imageViewType);
        // Sized from width and height alone, whatever the source holds: 1024x512 gives floor(log2
        // 1024) + 1 = 11 levels, and levels the source lacks are generated by UploadTexture.
        int maxMipLevels = CalculateMaxMipLevels(extent);

        ImageEx = allocator.CreateImage(new ImageEx.CreateInfo
        {
            Name                  = textureAsset.FilePath,
            ImageFlags            = createFlags,
            ImageExtent           = extent,
            ImageType             = imageType,
            ImageFormat           = texture.Format.ToVkFormat(),
            ImageSamples          = VkSampleCountFlags._1,
            ImageArrayLayers      = layerNum,
            ImageMipLevels        = maxMipLevels,
            ImageUsage            = VkImageUsageFlags.TransferDst | VkImageUsageFlags.TransferSrc | VkImageUsageFlags.Sampled,
            ImageTiling           = VkImageTiling.Optimal,
            ImageInitialLayout    = VkImageLayout.Undefined,
            ImageSharingMode      = VkSharingMode.Exclusive,
            AllocRequiredProperties = VkMemoryPropertyFlags.DeviceLocal
        });

        // The view needs the image to exist first and covers every layer and level.
        ImageViewEx = ImageEx.CreateImageView(imageViewType, FullRange, VkAllocator.Null);

        // The image holds no data until this buffer has been submitted and executed.
        var commandBuffer = stagingPool.NextCommandBuffer();
        commandBuffer.Begin(VkCommandBufferUsageFlags.OneTimeSubmit);
        // Level 0 with a scale of 1 copies every stored level unchanged.
        UploadTexture(stagingPool, commandBuffer, texture, 0, 1f);
        commandBuffer.End();
    }

    /// <summary>
    /// Creates an image without uploading anything; its initial layout is Undefined, so the caller
    /// must write or transition it before use.
    /// </summary>
    public SimpleVkTexture(IImageAllocator allocator, int width, int height, int depth, VkFormat format, int mipLevels, int arrayLayers = 1, bool cubeMap = false,
        VkImageUsageFlags flags = VkImageUsageFlags.TransferDst | VkImageUsageFlags.TransferSrc | VkImageUsageFlags.Sampled,
        VkImageSubresourceRange? range = null, string name = "Empty Texture", VkImageCreateFlags extraFlags = 0)
    {
        var descriptor = new TextureDescriptor
        {
            Extent =  new(width, height, depth),
            MipLevels = mipLevels,
            ArrayLayers = arrayLayers,
            IsCubeMap = cubeMap, 
            Format = format,
            FirstMipLevel = 0,
        };

        GetImageAndViewTypes(descriptor, out var layerNum, out var createFlags, out var imageType, out var imageViewType);
        // Caller flags are ORed in after the computed ones, so the cube compatible flag is kept.
        createFlags |= extraFlags;
        _allocator = allocator;

        ImageEx = allocator.CreateImage(new ImageEx.CreateInfo
        {
            Name                  = name,
            ImageFlags            = createFlags,
            ImageExtent           = descriptor.Extent,
            ImageType             = imageType,
            ImageFormat           = descriptor.Format,
            ImageSamples          = VkSampleCountFlags._1,
            ImageArrayLayers      = layerNum,
            ImageMipLevels        = descriptor.MipLevels,
            ImageUsage            = flags,
            ImageTiling           = VkImageTiling.Optimal,
            ImageInitialLayout    = VkImageLayout.Undefined,
            ImageSharingMode      = VkSharingMode.Exclusive,
            AllocRequiredProperties = VkMemoryPropertyFlags.DeviceLocal
        });

        // A caller range narrows the view; null falls back to FullRange.
        ImageViewEx = ImageEx.CreateImageView(imageViewType, range ?? FullRange, VkAllocator.Null);
    }

    /// <summary>
    /// A simple constructor for creating Vulkan textures.
    /// </summary>
    public SimpleVkTexture(IImageAllocator allocator, CreateInfo createInfo)
    {
        GetImageAndViewTypes(createInfo.Descriptor, out var layerNum, out var createFlags, out var imageType, out var imageViewType);

        _allocator = allocator;

        VkExtent3D extent          = createInfo.Descriptor.Extent;
        VkFormat format            = createInfo.Descriptor.Format;
        int mipLevels              = createInfo.Descriptor.MipLevels;
        VkImageUsageFlags flags    = createInfo.Flags;
        VkImageSubresourceRange? range = createInfo.Range;
        // Unlike the other constructors, the sample count comes from the caller, and a default
        // CreateInfo leaves Samples at zero rather than _1.
        VkSampleCountFlags samples = createInfo.Samples;

        ImageEx = allocator.CreateImage(new ImageEx.CreateInfo
        {
            Name                  = createInfo.Name,
            ImageFlags            = createFlags,
            ImageExtent           = extent,
            ImageType             = imageType,
            ImageFormat           = format,
            ImageSamples          = samples,
            ImageArrayLayers      = layerNum,
            ImageMipLevels        = mipLevels,
            ImageUsage            = flags,
            ImageTiling           = VkImageTiling.Optimal,
            ImageInitialLayout    = VkImageLayout.Undefined,
            ImageSharingMode      = VkSharingMode.Exclusive,
            AllocRequiredProperties = VkMemoryPropertyFlags.DeviceLocal
        });

        ImageViewEx = ImageEx.CreateImageView(imageViewType, range ?? FullRange, VkAllocator.Null);
    }

    /// <summary>
    /// A more flexible constructor for creating textures.
    /// </summary>
    public SimpleVkTexture(IImageAllocator allocator, StagingPool stagingPool, TextureAsset textureAsset, CreateOptions options = default)
    {
        var texture = textureAsset.Texture;
        var descriptor = TextureDescriptor.FromTexture(texture);

        // Stays 1 unless Downsample shrinks the image; UploadTexture uses it to decide whether to
        // resize.
        float scaleFactor = 1f;

        if (options.IsLimitingDimensions)
            scaleFactor = CalculateReductionValues(textureAsset, options, texture, scaleFactor, ref descriptor);

        // Uses the extent after reduction: a single-level 256x256 source gets 9 levels, generated
        // after the upload.
        if (descriptor.MipLevels == 1 && options.FillMipChain)
            descriptor.MipLevels = CalculateMaxMipLevels(descriptor.Extent.Width, descriptor.Extent.Height);

        // Only the image format is swapped for its sRGB counterpart; the source texture's format
        // is left as it is.
        if (options.Srgb)
            descriptor.Format = TextureAsset.ToSrgbFormat(descriptor.Format);
        
        FilePath = textureAsset.FilePath;

        IsCubeMap = descriptor.IsCubeMap;

        GetImageAndViewTypes(descriptor, out var layerNum, 
            out var createFlags, out var imageType, out var imageViewType);

        _allocator = allocator;

        ImageEx = allocator.CreateImage(new ImageEx.CreateInfo
        {
            Name                  = textureAsset.FilePath,
            ImageFlags            = createFlags,
            ImageExtent           = descriptor.Extent,
            ImageType             = imageType,
            ImageFormat           = descriptor.Format,
            ImageSamples          = VkSampleCountFlags._1,
            ImageArrayLayers      = layerNum,
            ImageMipLevels        = descriptor.MipLevels,
            ImageUsage            = VkImageUsageFlags.TransferDst | VkImageUsageFlags.TransferSrc | VkImageUsageFlags.Sampled,
            ImageTiling           = VkImageTiling.Optimal,
            ImageInitialLayout    = VkImageLayout.Undefined,
            ImageSharingMode      = VkSharingMode.Exclusive,
            AllocRequiredProperties = VkMemoryPropertyFlags.DeviceLocal
        });

        ImageViewEx = ImageEx.CreateImageView(imageViewType, FullRange, VkAllocator.Null);

        var commandBuffer = stagingPool.NextCommandBuffer();
        commandBuffer.Begin(VkCommandBufferUsageFlags.OneTimeSubmit);
        // FirstMipLevel skips the stored levels dropped by ClosestMipLevel, and a scale other than
        // 1 makes the upload resize the top level.
        UploadTexture(stagingPool, commandBuffer, texture, descriptor.FirstMipLevel, scaleFactor);
        commandBuffer.End();
    }

    /// <summary>
    /// Adjusts the descriptor in place for the chosen reduction and returns the scale factor, which
    /// is the incoming value unless Downsample has to shrink the texture.
    /// </summary>
    private static float CalculateReductionValues(TextureAsset textureAsset, CreateOptions options, ITexture texture, float scaleFactor, ref TextureDescriptor descriptor)
    {
        var descriptorInfo = texture.Format.Descriptor();
        var reductionMethod = options.LevelReductionMethod;
        // Block compressed data is not resampled here, so such textures fall back to picking a
        // stored level.
        if (reductionMethod == CreateOptions.ReductionMethod.Downsample && descriptorInfo.IsBlockCompressed)
        {
            App.Log.Debug($"Downsampling block compressed textures is not supported. Falling back to ClosestMipLevel mode. Texture: {textureAsset.FilePath}");
            reductionMethod = CreateOptions.ReductionMethod.ClosestMipLevel;
        }

        switch (reductionMethod)
        {
        case CreateOptions.ReductionMethod.Downsample:
            // Find the longest dimension to scale
            int maxDimension = Math.Max(texture.Width, texture.Height);

            // Scale down to maxDimension if exceeded
            if (maxDimension > options.MaxDimension)
            {
                // For a 4096x2048 source with MaxDimension 1024, the factor is 0.25.
                scaleFactor = (float)options.MaxDimension / maxDimension;

                // Each side is scaled, rounded up to whole blocks and kept at one block or more;
                // with a block width of 1 the example gives 1024x512, and depth is kept from the
                // source.
                int2 blockExtent = new(Math.Max(1, (int)(texture.Extent.X * scaleFactor + descriptorInfo.BlockWidth - 1) / descriptorInfo.BlockWidth),
                    Math.Max(1, (int)(texture.Extent.Y * scaleFactor + descriptorInfo.BlockHeight - 1) / descriptorInfo.BlockHeight));
                descriptor.Extent = new VkExtent3D(blockExtent.X * descriptorInfo.BlockWidth, blockExtent.Y * descriptorInfo.BlockHeight, texture.Depth);
                // Caps the level count at what the smaller extent allows: 1024x512 permits 11, so
                // a 13-level source drops to 11.
                descriptor.MipLevels = Math.Min(descriptor.MipLevels, CalculateMaxMipLevels(descriptor.Extent));
            }

            break;

        case CreateOptions.ReductionMethod.ClosestMipLevel:
            // The image then starts at that stored level with fewer levels, and its extent is read
            // from that level so it matches the stored data exactly.
            descriptor.FirstMipLevel = ClosestMipToDimension(texture, options.MaxDimension);
            descriptor.MipLevels -= descriptor.FirstMipLevel;
            var updatedExtent = texture.GetExtent(descriptor.FirstMipLevel);
            descriptor.Extent = new VkExtent3D(updatedExtent.X, updatedExtent.Y, updatedExtent.Z);
            break;
        // Reached only for values outside the enum; the None case below still matches.
        default: throw new ArgumentOutOfRangeException($"Unsupported LevelReductionMethod {options.LevelReductionMethod}");
        case CreateOptions.ReductionMethod.None: break;
        }
        return scaleFactor;
    }

    /// <summary>
    /// Calls and their argument evaluation are removed unless DEBUG is defined. It logs nothing
    /// when no level was skipped and the scale is 1, and otherwise logs the extent before and
    /// after.
    /// </summary>
    [Conditional("DEBUG")]
    private static void LogScalingDetails(TextureAsset textureAsset, CreateOptions options, int firstMipLevel, float scaleFactor, TextureDescriptor descriptor)
    {
        var texture = textureAsset.Texture;
        if (firstMipLevel == 0 && !(Math.Abs(scaleFactor - 1.0f) > float.Epsilon))
        {
            return;
        }

        var initialExtent = $"{texture.Extent.X},{texture.Extent.Y},{texture.Extent.Z}";
        var scaledExtent = $"{descriptor.Extent.Width},{descriptor.Extent.Height},{descriptor.Extent.Depth}";
        App.Log.Debug($"{(firstMipLevel != 0
            ? $"Mip Select  : {Path.GetFileName(textureAsset.FilePath)} mip set to {firstMipLevel} from {initialExtent} to {scaledExtent} (max dimension {options.MaxDimension})"
            : $"Downsampling: {Path.GetFileName(textureAsset.FilePath)} scaling by {scaleFactor}   from {initialExtent} to {scaledExtent} (max dimension {options.MaxDimension})")}");
    }

    /// <summary>
    /// Shifts the longest side right by each level from 1 and stops at the first level whose
    /// shifted size is within maxDimension; the result never exceeds LevelCount - 1, and a
    /// single-level texture yields 0.
    /// </summary>
    private static int ClosestMipToDimension(ITexture texture, int maxDimension)
    {
        int selectMip = 0;
        int highestDimension = Math.Max(texture.Width, texture.Height);
        for (int mipLevel = 1; mipLevel < texture.LevelCount; mipLevel++)
        {
            if ((highestDimension >> mipLevel) <= maxDimension)
                break;

            selectMip = mipLevel;
        }

        return selectMip;
    }

    private unsafe void UploadTexture(StagingPool stagingPool, CommandBuffer commandBuffer, ITexture texture, int firstMipLevel, float scaleFactor)
    {
        bool useScale = Math.Abs(scaleFactor - 1.0f) >= float.Epsilon;
        // With a scale of 1, every stored level from firstMipLevel on is copied, so 13 levels
        // starting at 2 copy 11; with a scale, only one level is staged, resized by scaleFactor,
        // and the rest is generated afterwards.
        int firstMip = useScale ? 1 : texture.LevelCount - firstMipLevel;
        var uploadMode = useScale ? UploadRegions.Mode.CopyAllResizeFirst : UploadRegions.Mode.CopySelectedRegions;
        var stageRegions = UploadRegions.Build(
            texture,
            firstMipLevel: firstMipLevel,
            levelCount: firstMip,
            mode: uploadMode);

        // Held across the staging buffer allocation and the copy recording, so these steps do not
        // interleave with another upload through the same allocator.
        lock (_allocator)
        {
            var stagingBuffer = stagingPool.AddStagingBuffer(stageRegions.RequiredBufferSizeBytes);
            VkUtils.StageTextureRegionsToBuffer(texture.Data.AsPointer(), stagingBuffer, stageRegions.StageBufferRegions, scaleFactor);
            VkUtils.UploadBufferRegionsToImage(commandBuffer, stagingBuffer, in ImageEx.AllocationInfo, stageRegions.CopyToImageRegions);
        }

        // When the image holds more levels than were written, the levels are generated
        // from level 0 by blits, which is why the image needs TransferSrc.
        if (stageRegions.CopyToImageRegions.Max(region => region.BaseLevel) + 1 < MipMapCount)
            VkUtils.GenerateMipmaps(commandBuffer, in ImageEx.AllocationInfo);
    }


    /// <summary>
    /// Stages caller-packed bytes as a single buffer and copies them into the image using the
    /// per-level byte counts in mipSizes.
    /// </summary>
    public void UploadData(StagingPool stagingPool, CommandBuffer commandBuffer, Span<byte> rawData, int[] mipSizes, int explicitLayer = -1)
    {
        lock (_allocator)
        {
            var stagingResult = stagingPool.AddStagingBuffer<byte>(rawData);
            VkUtils.UploadBufferToImage(commandBuffer, stagingResult.VkBuffer, in ImageEx.AllocationInfo, mipSizes, explicitLayer);
        }

        // A single supplied level in an image with more levels means the rest is generated from
        // level 0 by blits.
        if (mipSizes.Length == 1 && MipMapCount > 1)
            VkUtils.GenerateMipmaps(commandBuffer, in ImageEx.AllocationInfo);
    }

    /// <summary>
    /// Determines the image type, view type, create flags and layer count needed for a texture descriptor.
    ///  - By default the image is 2D, with a 2D array view when there is more than one array layer.
    ///  - A depth greater than 1 gives a 3D image and view.
    ///  - A cube map adds the cube compatible flag, uses 6 layers per array element and a cube or cube array view.
    /// </summary>
    public static void GetImageAndViewTypes(in TextureDescriptor descriptor,
        out int layerNum, out VkImageCreateFlags createFlags, out VkImageType imageType, out VkImageViewType imageViewType)
    {
        // Determine base dimensions
        layerNum = descriptor.ArrayLayers;
        imageType = VkImageType._2d;
        imageViewType = (descriptor.ArrayLayers > 1) 
            ? VkImageViewType._2dArray 
            : VkImageViewType._2d;

        TextureDescriptor local = descriptor; bool is3D = local.Depth > 1;

        if (is3D)
        {
            imageViewType = VkImageViewType._3d;
            imageType = VkImageType._3d;
        }

        createFlags = 0;

        // Runs last, so a cube descriptor replaces the view type chosen above; for example, two
        // cube elements give 12 layers and a CubeArray view.
        if (descriptor.IsCubeMap)
        {
            createFlags |= VkImageCreateFlags.CubeCompatible;
            layerNum *= 6;
            imageViewType = descriptor.ArrayLayers > 1 
                ? VkImageViewType.CubeArray 
                : VkImageViewType.Cube;
        }
    }

    /// <summary>
    /// Uses only width and height, so depth never adds levels: 1000x1 gives floor(9.97) + 1 = 10.
    /// </summary>
    public static int CalculateMaxMipLevels(int width, int height) => (int)Math.Floor(Math.Log2(Math.Max(width, height))) + 1;
    public static int CalculateMaxMipLevels(VkExtent3D extent) => CalculateMaxMipLevels(extent.Width, extent.Height);

    /// <summary>
    /// Input for the CreateInfo constructor; a null Range makes the view use FullRange.
    /// </summary>
    public struct CreateInfo
    {
        public string               Name;
        public TextureDescriptor     Descriptor;
        public VkImageUsageFlags     Flags;
        public VkImageSubresourceRange? Range;
        public VkSampleCountFlags    Samples;
    }
}
