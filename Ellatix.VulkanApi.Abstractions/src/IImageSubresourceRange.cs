/*
 * Groups a VkImage with one subresource range and its 3D extent.
 */
namespace Ellatix.VulkanApi.Abstractions;

public interface IImageSubresourceRange
{
    VkImage VkImage { get; }
    VkImageSubresourceRange SubresourceRange { get; }
    VkExtent3D Extent { get; }
}
