/*
 * Holds one frame's Vulkan handles, which are a framebuffer plus color, depth and multisampled
 * images with their memory and views. Dispose destroys all of them through the device given at
 * construction and the required Allocator. The fields are public and are filled in by whoever
 * builds the frame.
 */
namespace Ellatix.VulkanApi.Abstractions;

public class FrameResources : IDisposable
{
    Device mDevice;
    
    public int FrameIndex;
    public VkFramebuffer Framebuffer;

    public VkImage ColorImage;
    /// <summary>
    /// When false, Dispose destroys only the color view and leaves ColorImage and ColorImageMemory
    /// alone.
    /// </summary>
    public bool OwnsColorImage;
    public VkDeviceMemory ColorImageMemory;
    public VkImageView ColorImageView;

    public VkImage DepthImage;
    public VkDeviceMemory DepthImageMemory;
    public VkImageView DepthImageView;
    
    public VkImage MultisampledImage;
    public VkDeviceMemory MultisampledImageMemory;
    public VkImageView MultisampledImageView;

    public required VkAllocator Allocator;

    public FrameResources(Device inDevice)
    {
        mDevice = inDevice;
    }

    public void Dispose()
    {
        // The views go first, before the images they refer to are destroyed, and the framebuffer
        // is destroyed last.
        mDevice.DestroyImageView(ColorImageView, Allocator);
        mDevice.DestroyImageView(DepthImageView, Allocator);
        mDevice.DestroyImageView(MultisampledImageView, Allocator);
        
        if (OwnsColorImage)
        {
            mDevice.DestroyImage(ColorImage, Allocator);
            mDevice.FreeMemory(ColorImageMemory, Allocator);
        }

        mDevice.DestroyImage(DepthImage, Allocator);
        mDevice.DestroyImage(MultisampledImage, Allocator);
        mDevice.FreeMemory(DepthImageMemory, Allocator);
        mDevice.FreeMemory(MultisampledImageMemory, Allocator);
        
        mDevice.DestroyFramebuffer(Framebuffer, Allocator);
    }
}
