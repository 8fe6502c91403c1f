/*
 * H.264 profile_idc values kept as the bitstream numbers; for example, High is 100.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoH264ProfileIdc
{
    Baseline = 66,

    Main = 77,

    High = 100,

    High10 = 110,

    High422 = 122,

    High444Predictive = 244,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
