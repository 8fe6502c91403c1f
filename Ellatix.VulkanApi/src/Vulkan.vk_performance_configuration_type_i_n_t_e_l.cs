/*
 * INTEL performance configuration type; only one value (0) is defined.
 */
namespace Ellatix.VulkanApi;

public enum VkPerformanceConfigurationTypeINTEL 
{
    CommandQueueMetricsDiscoveryActivatedINTEL = 0,
    MaxEnumINTEL = 2147483647
}
