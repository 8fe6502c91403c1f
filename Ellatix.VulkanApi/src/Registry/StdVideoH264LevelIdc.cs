/*
 * _10 is 0; MaxEnum equals int.MaxValue.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoH264LevelIdc
{
    _10 = 0,
    MaxEnum = 0x7FFFFFFF
}
