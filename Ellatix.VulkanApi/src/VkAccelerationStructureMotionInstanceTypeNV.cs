/*
 * NV motion instance kinds 0 to 2; MaxEnumNV pins the 32-bit range.
 */
namespace Ellatix.VulkanApi;

public enum VkAccelerationStructureMotionInstanceTypeNV
{
    StaticNV = 0,

    MatrixMotionNV = 1,

    SrtMotionNV = 2,

    MaxEnumNV = 0x7FFFFFFF,
}
