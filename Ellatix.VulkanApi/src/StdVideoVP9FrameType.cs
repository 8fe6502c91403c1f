/*
 * VP9 frame types: Key is 0 and NonKey is 1.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoVP9FrameType
{
    Key = 0,

    NonKey = 1,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
