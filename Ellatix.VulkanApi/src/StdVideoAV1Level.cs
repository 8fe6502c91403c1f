/*
 * AV1 levels stored as a dense index with four minor steps per major level, so _30 is 4 and _73 is
 * 23. Invalid and MaxEnum are both 0x7FFFFFFF.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoAV1Level
{
    _20 = 0,

    _21 = 1,

    _22 = 2,

    _23 = 3,

    _30 = 4,

    _31 = 5,

    _32 = 6,

    _33 = 7,

    _40 = 8,

    _41 = 9,

    _42 = 10,

    _43 = 11,

    _50 = 12,

    _51 = 13,

    _52 = 14,

    _53 = 15,

    _60 = 16,

    _61 = 17,

    _62 = 18,

    _63 = 19,

    _70 = 20,

    _71 = 21,

    _72 = 22,

    _73 = 23,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
