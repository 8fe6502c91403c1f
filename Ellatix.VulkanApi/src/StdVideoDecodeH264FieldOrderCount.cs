/*
 * H.264 field order count selector: Top is 0 and Bottom is 1.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoDecodeH264FieldOrderCount
{
    Top = 0,

    Bottom = 1,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
