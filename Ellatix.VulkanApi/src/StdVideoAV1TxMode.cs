/*
 * AV1 transform modes 0 to 2; Invalid and MaxEnum share 0x7FFFFFFF.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoAV1TxMode
{
    Only4X4 = 0,

    Largest = 1,

    Select = 2,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
