/*
 * INTEL performance override kinds: null hardware (0) and flush GPU caches (1).
 */
namespace Ellatix.VulkanApi;

public enum VkPerformanceOverrideTypeINTEL 
{
    NullHardwareINTEL = 0,
    FlushGpuCachesINTEL = 1,
    MaxEnumINTEL = 2147483647
}
