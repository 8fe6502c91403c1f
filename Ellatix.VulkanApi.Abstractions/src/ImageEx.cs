/*
 * Wraps one image allocation from an IImageAllocator and keeps both the allocation record and its
 * allocator. The handle, memory, extent, format and counts are read straight from that record. An
 * image is made either by handing a CreateInfo to the allocator through the CreateImage extension,
 * or by wrapping an existing allocation, whose allocator is recovered by a cast. The nested
 * CreateInfo flattens the image create info and the allocation create info into one set of fields
 * and rebuilds both on read. Views come from CreateImageView, and Dispose returns the allocation
 * to its allocator.
 */
using Ellatix.Logging;
using Ellatix.Pointers;
using Ellatix.Pointers.Allocation;
using Ellatix.Pointers.Extensions;

namespace Ellatix.VulkanApi.Abstractions;

public readonly struct ImageEx : IDisposable, INullable
{
    public readonly IImageAllocator Allocator;
    public readonly ImageAllocationInfo AllocationInfo;

    /// <summary>
    /// Covers every mip and layer but leaves the aspect at 0; it is read only through GetFullRange,
    /// which sets the aspect on a copy.
    /// </summary>
    readonly VkImageSubresourceRange _fullRange;

    public VkImage VkImage => AllocationInfo.Image;
    public VkDeviceMemory VkDeviceMemory => AllocationInfo.MemAllocationInfo.Memory;
    public VkExtent3D Extent => AllocationInfo.Extent;
    public VkFormat Format => AllocationInfo.Format;
    public int MipLevels => AllocationInfo.MipLevels;
    public int ArrayLayers => AllocationInfo.ArrayLayers;
    public nint UserHandle => AllocationInfo.AllocHandle;

    /// <summary>
    /// Construct a new image with the given create info and allocator.
    /// </summary>
    internal ImageEx(IImageAllocator allocator, CreateInfo createInfo)
    {
        Allocator = allocator;
        // The Vulkan image is allocated here, inside the constructor, so creating an ImageEx this
        // way creates the image and obliges the caller to Dispose it.
        AllocationInfo = allocator.AllocateImage(createInfo.Name, createInfo.ImageCreateInfo, createInfo.AllocationInfo);
        _fullRange = FullRangeOf(AllocationInfo);
    }

    /// <summary>
    /// Construct from an existing allocation.
    /// </summary>
    public ImageEx(ImageAllocationInfo allocationInfo)
    {
        AllocationInfo = allocationInfo;
        // Throws if the allocation's allocator does not implement IImageAllocator.
        Allocator = (IImageAllocator)allocationInfo.MemAllocationInfo.Allocator;
        _fullRange = FullRangeOf(allocationInfo);
    }

    /// <summary>
    /// The counts come from the allocation: 10 mips and 6 layers give levels 0 to 9 and layers 0 to
    /// 5.
    /// </summary>
    static VkImageSubresourceRange FullRangeOf(in ImageAllocationInfo allocationInfo)
    {
        return new VkImageSubresourceRange
        {
            AspectMask = 0,
            BaseMipLevel = 0,
            LevelCount = allocationInfo.MipLevels,
            BaseArrayLayer = 0,
            LayerCount = allocationInfo.ArrayLayers,
        };
    }

    /// <summary>
    /// Creates an image view from this image.
    /// </summary>
    public ImageViewEx CreateImageView(
        VkImageViewType imageViewType,
        VkImageSubresourceRange subresourceRange,
        VkAllocator allocator)
    {
        // The view is created on the image allocator's device; the VkAllocator argument is
        // separate from that image allocator.
        var device = Allocator.GetDevice();
        
        var createInfo = new VkImageViewCreateInfo
        {
            Image = VkImage,
            ViewType = imageViewType,
            Format = Format,
            SubresourceRange = subresourceRange,
        };
        var imageView = device.CreateImageView(ref createInfo, allocator);
        
        // The view gets a copy of this struct and the device; disposing the view destroys only the
        // view, not this image.
        return new ImageViewEx(device, this, imageView, imageViewType, subresourceRange, allocator);
    }

    public VkImageSubresourceRange GetFullRange(VkImageAspectFlags aspectMask)
    {
        // _fullRange is a readonly field, so the aspect is set on a local copy and the stored
        // range stays unchanged.
        var range = _fullRange;
        range.AspectMask = aspectMask;
        return range;
    }

    /// <summary>
    /// This is derived only from Extent, not from the mip count the image was created with.
    /// </summary>
    public int MaxMipLevels => VulkanHelpers.MaxMipLevels(Extent);

    /// <summary>
    /// Only the image handle is checked, not the allocation's memory or allocator.
    /// </summary>
    public bool IsNull() => VkImage.IsNull();

    public void Dispose()
    {
        // Every copy of this struct refers to the same allocation, so exactly one copy should be
        // disposed.
        Allocator.FreeAllocation(AllocationInfo);
    }
    
    /// <summary>
    /// This is a ref struct because it holds a ReadOnlySpan of queue family indices, so it cannot
    /// be stored on the heap or outlive that span.
    /// </summary>
    public ref struct CreateInfo
    {
        public required string Name;

        // ImageCreateInfo
        public VkImageCreateFlags ImageFlags;
        public VkImageType ImageType;
        public VkFormat ImageFormat;
        public VkExtent3D ImageExtent;
        public int ImageMipLevels;
        public int ImageArrayLayers;
        public VkSampleCountFlags ImageSamples;
        public VkImageTiling ImageTiling;
        public VkImageUsageFlags ImageUsage;
        public VkSharingMode ImageSharingMode;
        public ReadOnlySpan<int> ImageQueueFamilyIndices;
        public VkImageLayout ImageInitialLayout;
        public Ptr ImageNext { get; set; }
        
        // AllocationInfo.CreateInfo
        public MemoryPreference AllocPreference;
        public VkMemoryPropertyFlags AllocRequiredProperties;
        public VkMemoryPropertyFlags AllocPreferredProperties;
        public float AllocPriority;
        public Ptr AllocNext { get; set; }
        public VkMemoryAllocateFlags AllocFlags;
        
        /// <summary>
        /// Each read builds a new VkImageCreateInfo from the flat fields; the queue family pointer
        /// and count both come from ImageQueueFamilyIndices, so they always agree.
        /// </summary>
        public unsafe VkImageCreateInfo ImageCreateInfo
        {
            get => new()
            {
                ImageType = ImageType,
                ArrayLayers = ImageArrayLayers,
                Samples = ImageSamples,
                MipLevels = ImageMipLevels,
                Flags = ImageFlags,
                InitialLayout = ImageInitialLayout,
                Format = ImageFormat,
                Extent = ImageExtent,
                Tiling = ImageTiling,
                Usage = ImageUsage,
                SharingMode = ImageSharingMode,
                QueueFamilyIndices = ImageQueueFamilyIndices.AsPointer(),
                QueueFamilyIndexCount = ImageQueueFamilyIndices.Length,
                Next = (void*)ImageNext,
            };
            set
            {
                ImageType = value.ImageType;
                ImageArrayLayers = value.ArrayLayers;
                ImageSamples = value.Samples;
                ImageMipLevels = value.MipLevels;
                ImageFlags = value.Flags;
                ImageInitialLayout = value.InitialLayout;
                ImageFormat = value.Format;
                ImageExtent = value.Extent;
                ImageTiling = value.Tiling;
                ImageUsage = value.Usage;
                ImageSharingMode = value.SharingMode;
                // The setter rebuilds the span over the incoming pointer and count, so a write
                // followed by a read passes the same pointer back rather than copies of the
                // indices.
                ImageQueueFamilyIndices = new ReadOnlySpan<int>(value.QueueFamilyIndices, value.QueueFamilyIndexCount);
                ImageNext = (Ptr)value.Next;
            }
        }

        /// <summary>
        /// Allocation preferences are flattened the same way, and every read produces a fresh
        /// create info.
        /// </summary>
        public AllocationInfo.CreateInfo AllocationInfo
        {
            get => new()
            {
                Preference = AllocPreference,
                RequiredProperties = AllocRequiredProperties,
                PreferredProperties = AllocPreferredProperties,
                Priority = AllocPriority,
                Next = AllocNext,
                AllocateFlags = AllocFlags,
            };
            set
            {
                AllocPreference = value.Preference;
                AllocRequiredProperties = value.RequiredProperties;
                AllocPreferredProperties = value.PreferredProperties;
                AllocPriority = value.Priority;
                AllocNext = value.Next;
                AllocFlags = value.AllocateFlags;
            }
        }
    }
}

public static class ImageExExtensions
{
    public static ImageEx CreateImage(this IImageAllocator allocator, ImageEx.CreateInfo createInfo)
    {
        return new ImageEx(allocator, createInfo);
    }
}
