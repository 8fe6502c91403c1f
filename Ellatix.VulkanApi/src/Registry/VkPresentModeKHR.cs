/*
 * Swapchain presentation modes. A zeroed field matches none of the declared names.
 */
namespace Ellatix.VulkanApi;

public enum VkPresentModeKHR
{
    Fifo = 2,
    FifoLatestReadyKHR = 1000361000,
    MaxEnum = 0x7FFFFFFF
}
