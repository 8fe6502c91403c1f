/*
 * Optical flow session creation flags, bits 1 through 16, combined by OR.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkOpticalFlowSessionCreateFlagsNV 
{
    None = 0,
    EnableHintBitNV = 1,
    EnableCostBitNV = 2,
    EnableGlobalFlowBitNV = 4,
    AllowRegionsBitNV = 8,
    BothDirectionsBitNV = 16,
    FlagBitsMaxEnumNV = 2147483647
}
