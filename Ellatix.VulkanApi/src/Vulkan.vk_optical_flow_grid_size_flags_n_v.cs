/*
 * Optical flow grid sizes as bits 1 to 8; UnknownNV equals None (0).
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkOpticalFlowGridSizeFlagsNV 
{
    None = 0,
    UnknownNV = None,
    _1X1BitNV = 1,
    _2X2BitNV = 2,
    _4X4BitNV = 4,
    _8X8BitNV = 8,
    FlagBitsMaxEnumNV = 2147483647
}
