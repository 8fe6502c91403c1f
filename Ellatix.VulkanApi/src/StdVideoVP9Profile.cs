/*
 * VP9 profiles _0 to _3 map to 0 to 3; Invalid is 0x7FFFFFFF.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoVP9Profile
{
    _0 = 0,

    _1 = 1,

    _2 = 2,

    _3 = 3,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
