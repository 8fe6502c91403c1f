/*
 * Adds a null check to ImageViewEx by asking its VkImageView handle.
 */
namespace Ellatix.VulkanApi.Abstractions;

public readonly partial struct ImageViewEx
{
    public bool IsNull() => VkImageView.IsNull();
}
