/*
 * Declares only MaxEnum, which equals int.MaxValue.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoH264AspectRatioIdc
{
    MaxEnum = 0x7FFFFFFF
}
