/*
 * H.264 deblocking filter idc values 0 to 2; Invalid is 0x7FFFFFFF.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoH264DisableDeblockingFilterIdc
{
    Disabled = 0,

    Enabled = 1,

    Partial = 2,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
