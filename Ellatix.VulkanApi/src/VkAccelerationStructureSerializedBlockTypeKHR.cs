/*
 * Serialized block types; only OpacityMicromapKHR, at 0, is defined.
 */
namespace Ellatix.VulkanApi;

public enum VkAccelerationStructureSerializedBlockTypeKHR
{
    OpacityMicromapKHR = 0,

    MaxEnumKHR = 0x7FFFFFFF,
}
