/*
 * H.264 picture order count types 0 to 2; Invalid is 0x7FFFFFFF.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoH264PocType
{
    _0 = 0,

    _1 = 1,

    _2 = 2,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
