/*
 * Comparison-op enum in which two pairs of names share the values 0 and 3, so the paired names
 * compare equal.
 */
namespace Ellatix.VulkanApi;

public enum VkCompareOp
{
    NEVER = 0,
    Never = 0,
    LESS_OR_EQUAL = 3,
    LessOrEqual = 3,
    GreaterOrEqual = 6,
    MaxEnum = 0x7FFFFFFF
}
