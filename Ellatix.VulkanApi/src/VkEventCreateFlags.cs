/*
 * Event creation flags; bit 1 marks device-only use and has a KHR alias.
 */
namespace Ellatix.VulkanApi;

[System.Flags]
public enum VkEventCreateFlags : int
{
    None = 0,
    DeviceOnlyBit = 1,
    DeviceOnlyBitKHR = 1,
    FlagBitsMaxEnum = 2147483647,
}
