/*
 * Vulkan image view dimensions, where Image2D, Type2D and _2d are aliases for the value 1.
 */
namespace Ellatix.VulkanApi;

public enum VkImageViewType
{
    Image2D = 1,
    Type2D = 1,
    _2d = 1,
    Image3D = 2,
    _3d = 2,
    Cube = 3,
    _2dArray = 5,
    CubeArray = 6,
    MaxEnum = 0x7FFFFFFF
}
