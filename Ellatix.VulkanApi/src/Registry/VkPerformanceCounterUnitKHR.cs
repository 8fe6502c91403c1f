/*
 * Units for performance counter values. GenericKHR is 0, the value of a zeroed field.
 */
namespace Ellatix.VulkanApi;

public enum VkPerformanceCounterUnitKHR
{
    GenericKHR = 0,
    MaxEnum = 0x7FFFFFFF
}
