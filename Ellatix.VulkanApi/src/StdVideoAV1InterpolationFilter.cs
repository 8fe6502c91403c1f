/*
 * AV1 interpolation filters 0 to 4; Switchable is 4, and Invalid is 0x7FFFFFFF.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoAV1InterpolationFilter
{
    Eighttap = 0,

    EighttapSmooth = 1,

    EighttapSharp = 2,

    Bilinear = 3,

    Switchable = 4,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
