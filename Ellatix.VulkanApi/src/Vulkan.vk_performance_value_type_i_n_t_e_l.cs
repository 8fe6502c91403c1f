/*
 * INTEL performance value types numbered 0 to 4.
 */
namespace Ellatix.VulkanApi;

public enum VkPerformanceValueTypeINTEL 
{
    UInt32INTEL = 0,
    UInt64INTEL = 1,
    FloatINTEL = 2,
    BoolINTEL = 3,
    StringINTEL = 4,
    MaxEnumINTEL = 2147483647
}
