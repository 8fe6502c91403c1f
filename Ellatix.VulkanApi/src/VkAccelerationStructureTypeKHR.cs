/*
 * Acceleration structure kinds; the NV names alias the KHR values, so TopLevelNV equals
 * TopLevelKHR.
 */
namespace Ellatix.VulkanApi;

public enum VkAccelerationStructureTypeKHR
{
    TopLevelKHR = 0,

    BottomLevelKHR = 1,

    GenericKHR = 2,

    OpacityMicromapKHR = 1000623000,

    TopLevelNV = TopLevelKHR,

    BottomLevelNV = BottomLevelKHR,

    MaxEnumKHR = 0x7FFFFFFF,
}
