/*
 * Device fault conditions as single bits 1 to 32; set bits combine in one mask.
 */
namespace Ellatix.VulkanApi;

[System.Flags]
public enum VkDeviceFaultFlagsKHR : int
{
    None = 0,
    FlagDeviceLostKHR = 1,
    FlagMemoryAddressKHR = 2,
    FlagInstructionAddressKHR = 4,
    FlagVendorKHR = 8,
    FlagWatchdogTimeoutKHR = 16,
    FlagOverflowKHR = 32,
    FlagBitsMaxEnumKHR = 2147483647,
}
