/*
 * H.264 picture types; Idr is 5, so 3 and 4 have no member.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoH264PictureType
{
    P = 0,

    B = 1,

    I = 2,

    Idr = 5,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
