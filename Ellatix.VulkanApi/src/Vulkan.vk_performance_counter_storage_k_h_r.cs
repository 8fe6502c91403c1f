/*
 * Storage type of a performance counter value, numbered 0 to 5.
 */
namespace Ellatix.VulkanApi;

public enum VkPerformanceCounterStorageKHR 
{
    Int32KHR = 0,
    Int64KHR = 1,
    UInt32KHR = 2,
    UInt64KHR = 3,
    Float32KHR = 4,
    Float64KHR = 5,
    MaxEnumKHR = 2147483647
}
