/*
 * Optical flow performance levels, ordered unknown (0), slow, medium and fast (3).
 */
namespace Ellatix.VulkanApi;

public enum VkOpticalFlowPerformanceLevelNV 
{
    UnknownNV = 0,
    SlowNV = 1,
    MediumNV = 2,
    FastNV = 3,
    MaxEnumNV = 2147483647
}
