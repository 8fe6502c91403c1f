/*
 * Queue creation flags; no member uses bit 2, which lies between ProtectedBit and
 * InternallySynchronizedBitKHR.
 */
namespace Ellatix.VulkanApi;

[System.Flags]
public enum VkDeviceQueueCreateFlags : int
{
    None = 0,
    ProtectedBit = 1,
    InternallySynchronizedBitKHR = 4,
    FlagBitsMaxEnum = 2147483647,
}
