/*
 * Performance counter description flags using bits 1 and 2. The names without Bit are aliases for
 * them, so ToString may print either.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkPerformanceCounterDescriptionFlagsKHR 
{
    None = 0,
    PerformanceImpactingBitKHR = 1,
    ConcurrentlyImpactedBitKHR = 2,
    PerformanceImpactingKHR = PerformanceImpactingBitKHR,
    ConcurrentlyImpactedKHR = ConcurrentlyImpactedBitKHR,
    FlagBitsMaxEnumKHR = 2147483647
}
