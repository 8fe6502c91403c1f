/*
 * Blend factor values where each upper-case name and its PascalCase alias share one value, so ZERO
 * equals Zero and DST_COLOR equals DstColor, both 4.
 */
namespace Ellatix.VulkanApi;

public enum VkBlendFactor
{
    ZERO = 0,
    Zero = 0,
    ONE = 1,
    One = 1,
    DST_COLOR = 4,
    DstColor = 4,
    ONE_MINUS_DST_COLOR = 5,
    OneMinusDstColor = 5,
    SRC_ALPHA = 6,
    SrcAlpha = 6,
    ONE_MINUS_SRC_ALPHA = 7,
    OneMinusSrcAlpha = 7,
    DST_ALPHA = 8,
    DstAlpha = 8,
    ConstantAlpha = 12,
    OneMinusConstantAlpha = 13,
    MaxEnum = 0x7FFFFFFF
}
