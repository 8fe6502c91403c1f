/*
 * AMD memory overallocation policy: default (0), allowed (1) or disallowed (2).
 */
namespace Ellatix.VulkanApi;

public enum VkMemoryOverallocationBehaviorAMD 
{
    DefaultAMD = 0,
    AllowedAMD = 1,
    DisallowedAMD = 2,
    MaxEnumAMD = 2147483647
}
