/*
 * AV1 chroma sample position codes; Invalid and MaxEnum share 0x7FFFFFFF.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoAV1ChromaSamplePosition
{
    Unknown = 0,

    Vertical = 1,

    Colocated = 2,

    Reserved = 3,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
