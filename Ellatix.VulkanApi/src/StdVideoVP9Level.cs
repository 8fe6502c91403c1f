/*
 * VP9 levels stored as a dense index, from _10 at 0 to _62 at 13; 0x7FFFFFFF is Invalid.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoVP9Level
{
    _10 = 0,

    _11 = 1,

    _20 = 2,

    _21 = 3,

    _30 = 4,

    _31 = 5,

    _40 = 6,

    _41 = 7,

    _50 = 8,

    _51 = 9,

    _52 = 10,

    _60 = 11,

    _61 = 12,

    _62 = 13,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
