/*
 * INTEL performance parameter kinds, numbered 0 and 1.
 */
namespace Ellatix.VulkanApi;

public enum VkPerformanceParameterTypeINTEL 
{
    HwCountersSupportedINTEL = 0,
    StreamMarkerValidBitsINTEL = 1,
    MaxEnumINTEL = 2147483647
}
