/*
 * Exclusive (0) or inclusive (1) mode for direct driver loading.
 */
namespace Ellatix.VulkanApi;

public enum VkDirectDriverLoadingModeLUNARG : int
{
    ExclusiveLUNARG = 0,
    InclusiveLUNARG = 1,
    MaxEnumLUNARG = 2147483647,
}
