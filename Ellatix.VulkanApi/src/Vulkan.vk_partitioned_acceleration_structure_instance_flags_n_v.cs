/*
 * Per-instance flags for partitioned acceleration structures, bits 1 to 16; FlagForceOpaqueBitNV |
 * FlagTriangleFacingCullDisableBitNV is 5. The explicit int base is the same as the default.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkPartitionedAccelerationStructureInstanceFlagsNV : int
{
    None = 0,
    FlagTriangleFacingCullDisableBitNV = 1,
    FlagTriangleFlipFacingBitNV = 2,
    FlagForceOpaqueBitNV = 4,
    FlagForceNoOpaqueBitNV = 8,
    FlagEnableExplicitBoundingBoxNV = 16,
    FlagBitsMaxEnumNV = 2147483647
}
