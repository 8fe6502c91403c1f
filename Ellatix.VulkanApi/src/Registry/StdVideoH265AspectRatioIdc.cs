/*
 * Enum whose only member is the MaxEnum sentinel, 0x7FFFFFFF, the largest positive int.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoH265AspectRatioIdc
{
    MaxEnum = 0x7FFFFFFF
}
