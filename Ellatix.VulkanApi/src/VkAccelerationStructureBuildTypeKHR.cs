/*
 * Where an acceleration structure build runs: host, device, or either.
 */
namespace Ellatix.VulkanApi;

public enum VkAccelerationStructureBuildTypeKHR
{
    HostKHR = 0,

    DeviceKHR = 1,

    HostOrDeviceKHR = 2,

    MaxEnumKHR = 0x7FFFFFFF,
}
