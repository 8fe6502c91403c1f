/*
 * Fence import flags; bit 1 marks a temporary import and has a KHR alias.
 */
namespace Ellatix.VulkanApi;

[System.Flags]
public enum VkFenceImportFlags : int
{
    None = 0,
    TemporaryBit = 1,
    TemporaryBitKHR = 1,
    FlagBitsMaxEnum = 2147483647,
}
