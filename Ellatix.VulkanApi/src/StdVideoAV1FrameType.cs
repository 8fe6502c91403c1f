/*
 * AV1 frame types 0 to 3; Invalid and MaxEnum are both 0x7FFFFFFF.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoAV1FrameType
{
    Key = 0,

    Inter = 1,

    IntraOnly = 2,

    Switch = 3,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
