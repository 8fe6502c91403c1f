/*
 * H.264 weighted bi-prediction modes 0 to 2; Invalid is 0x7FFFFFFF.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoH264WeightedBipredIdc
{
    Default = 0,

    Explicit = 1,

    Implicit = 2,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
