/*
 * H.265 slice types; unlike the H.264 enum, B is 0 and P is 1.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoH265SliceType
{
    B = 0,

    P = 1,

    I = 2,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
