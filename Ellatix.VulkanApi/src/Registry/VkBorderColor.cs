/*
 * Border colour values; FLOAT_OPAQUE_BLACK and FloatOpaqueBlack are both 2.
 */
namespace Ellatix.VulkanApi;

public enum VkBorderColor
{
    FLOAT_OPAQUE_BLACK = 2,
    FloatOpaqueBlack = 2,
    MaxEnum = 0x7FFFFFFF
}
