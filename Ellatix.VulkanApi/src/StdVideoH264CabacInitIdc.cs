/*
 * H.264 cabac_init_idc values 0 to 2; 0x7FFFFFFF marks Invalid.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoH264CabacInitIdc
{
    _0 = 0,

    _1 = 1,

    _2 = 2,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
