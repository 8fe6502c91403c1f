/*
 * Names the three AMD GPA sample kinds, numbered 0 to 2.
 */
namespace Ellatix.VulkanApi;

public enum VkGpaSampleTypeAMD 
{
    CumulativeAMD = 0,
    TraceAMD = 1,
    TimingAMD = 2,
    MaxEnumAMD = 2147483647
}
