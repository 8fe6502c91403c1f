/*
 * Exposes a single VkImageView handle for any type that holds one.
 */
namespace Ellatix.VulkanApi.Abstractions;

public interface IImageView
{
    VkImageView VkImageView { get; }
}
