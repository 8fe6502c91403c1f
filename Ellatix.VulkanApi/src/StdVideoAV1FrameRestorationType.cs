/*
 * AV1 loop restoration types 0 to 3; Invalid shares MaxEnum's value.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoAV1FrameRestorationType
{
    None = 0,

    Wiener = 1,

    Sgrproj = 2,

    Switchable = 3,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
