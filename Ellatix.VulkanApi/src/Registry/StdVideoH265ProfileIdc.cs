/*
 * Enum whose only member is the MaxEnum sentinel, 0x7FFFFFFF.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoH265ProfileIdc
{
    MaxEnum = 0x7FFFFFFF
}
