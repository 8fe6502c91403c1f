/*
 * Kinds of device memory report event, numbered 0 to 4.
 */
namespace Ellatix.VulkanApi;

public enum VkDeviceMemoryReportEventTypeEXT : int
{
    AllocateEXT = 0,
    FreeEXT = 1,
    ImportEXT = 2,
    UnimportEXT = 3,
    AllocationFailedEXT = 4,
    MaxEnumEXT = 2147483647,
}
