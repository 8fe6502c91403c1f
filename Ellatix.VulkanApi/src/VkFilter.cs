/*
 * Texture sampling filters: nearest 0, linear 1, cubic 1000015000.
 */
namespace Ellatix.VulkanApi;

public enum VkFilter : int
{
    Nearest = 0,
    Linear = 1,
    CubicEXT = 1000015000,
    /// <summary>
    /// Shares its value with CubicEXT, as LINEAR and NEAREST share theirs with Linear and Nearest.
    /// </summary>
    CubicIMG = 1000015000,
    MaxEnum = 2147483647,
    LINEAR = 1,
    NEAREST = 0,
}
