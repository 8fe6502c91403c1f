/*
 * Enum holding _10 at zero and the 0x7FFFFFFF MaxEnum sentinel.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoH265LevelIdc
{
    _10 = 0,
    MaxEnum = 0x7FFFFFFF
}
