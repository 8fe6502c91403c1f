/*
 * Inclusive (0) or exclusive (1) treatment of discard rectangles.
 */
namespace Ellatix.VulkanApi;

public enum VkDiscardRectangleModeEXT : int
{
    InclusiveEXT = 0,
    ExclusiveEXT = 1,
    MaxEnumEXT = 2147483647,
}
