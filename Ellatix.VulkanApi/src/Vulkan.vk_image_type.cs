/*
 * Image dimensionality; several alias spellings share the values 1 (2D) and 2 (3D).
 */
namespace Ellatix.VulkanApi;

public enum VkImageType 
{
    _1D = 0,
    _2D = 1,
    _3D = 2,
    MaxEnum = 2147483647,
    Image2D = 1,
    Type2D = 1,
    Type3D = 2,
    _2d = 1,
    _3d = 2,
}
