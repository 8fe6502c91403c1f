/*
 * Flags for past presentation timing: partial results (1) and out-of-order results (2).
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkPastPresentationTimingFlagsEXT 
{
    None = 0,
    AllowPartialResultsBitEXT = 1,
    AllowOutOfOrderResultsBitEXT = 2,
    FlagBitsMaxEnumEXT = 2147483647
}
