/*
 * H.265 picture types 0 to 3; unlike H.264, Idr here is 3.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoH265PictureType
{
    P = 0,

    B = 1,

    I = 2,

    Idr = 3,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
