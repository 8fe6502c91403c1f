/*
 * Fence creation flags; bit 1 creates the fence already signaled.
 */
namespace Ellatix.VulkanApi;

[System.Flags]
public enum VkFenceCreateFlags : int
{
    None = 0,
    SignaledBit = 1,
    FlagBitsMaxEnum = 2147483647,
    /// <summary>
    /// Alias of SignaledBit; being declared after the sentinel does not change its value.
    /// </summary>
    Signaled = 1,
}
