/*
 * Which memory requirement the NV query reports: object, build scratch or update scratch.
 */
namespace Ellatix.VulkanApi;

public enum VkAccelerationStructureMemoryRequirementsTypeNV
{
    ObjectNV = 0,

    BuildScratchNV = 1,

    UpdateScratchNV = 2,

    MaxEnumNV = 0x7FFFFFFF,
}
