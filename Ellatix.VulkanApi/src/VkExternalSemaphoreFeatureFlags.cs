/*
 * Whether an external semaphore handle type can be exported (1) or imported (2).
 */
namespace Ellatix.VulkanApi;

[System.Flags]
public enum VkExternalSemaphoreFeatureFlags : int
{
    None = 0,
    ExportableBit = 1,
    ImportableBit = 2,
    ExportableBitKHR = 1,
    ImportableBitKHR = 2,
    FlagBitsMaxEnum = 2147483647,
}
