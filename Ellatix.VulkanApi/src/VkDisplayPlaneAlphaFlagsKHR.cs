/*
 * Alpha modes a display plane supports, as combinable single bits 1 to 8.
 */
namespace Ellatix.VulkanApi;

[System.Flags]
public enum VkDisplayPlaneAlphaFlagsKHR : int
{
    None = 0,
    OpaqueBitKHR = 1,
    GlobalBitKHR = 2,
    PerPixelBitKHR = 4,
    PerPixelPremultipliedBitKHR = 8,
    FlagBitsMaxEnumKHR = 2147483647,
}
