/*
 * VP9 reference slots 0 to 3; IntraFrame is 0.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoVP9ReferenceName
{
    IntraFrame = 0,

    LastFrame = 1,

    GoldenFrame = 2,

    AltrefFrame = 3,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
