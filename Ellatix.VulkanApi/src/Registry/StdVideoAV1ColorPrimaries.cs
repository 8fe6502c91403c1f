/*
 * Declares only MaxEnum, which equals int.MaxValue.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoAV1ColorPrimaries
{
    MaxEnum = 0x7FFFFFFF
}
