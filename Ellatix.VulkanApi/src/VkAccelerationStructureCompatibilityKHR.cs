/*
 * Result of the compatibility check: 0 is compatible and 1 is incompatible.
 */
namespace Ellatix.VulkanApi;

public enum VkAccelerationStructureCompatibilityKHR
{
    CompatibleKHR = 0,

    IncompatibleKHR = 1,

    MaxEnumKHR = 0x7FFFFFFF,
}
