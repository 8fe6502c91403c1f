/*
 * Operation kinds for partitioned acceleration structures, numbered 0 to 2.
 */
namespace Ellatix.VulkanApi;

public enum VkPartitionedAccelerationStructureOpTypeNV 
{
    WriteInstanceNV = 0,
    UpdateInstanceNV = 1,
    WritePartitionTranslationNV = 2,
    MaxEnumNV = 2147483647
}
