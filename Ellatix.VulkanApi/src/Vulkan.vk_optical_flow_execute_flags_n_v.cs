/*
 * Optical flow execute flags; one bit (1) disables temporal hints.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkOpticalFlowExecuteFlagsNV 
{
    None = 0,
    DisableTemporalHintsBitNV = 1,
    FlagBitsMaxEnumNV = 2147483647
}
