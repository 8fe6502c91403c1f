/*
 * Present modes a device group supports, as combinable single bits 1 to 8.
 */
namespace Ellatix.VulkanApi;

[System.Flags]
public enum VkDeviceGroupPresentModeFlagsKHR : int
{
    None = 0,
    LocalBitKHR = 1,
    RemoteBitKHR = 2,
    SumBitKHR = 4,
    LocalMultiDeviceBitKHR = 8,
    FlagBitsMaxEnumKHR = 2147483647,
}
