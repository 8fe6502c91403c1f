/*
 * Optical flow usage flags, bits 1 through 16; UnknownNV equals None (0).
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkOpticalFlowUsageFlagsNV 
{
    None = 0,
    UnknownNV = None,
    InputBitNV = 1,
    OutputBitNV = 2,
    HintBitNV = 4,
    CostBitNV = 8,
    GlobalFlowBitNV = 16,
    FlagBitsMaxEnumNV = 2147483647
}
