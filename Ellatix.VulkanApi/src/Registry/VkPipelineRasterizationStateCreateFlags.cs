/*
 * Creation flags for rasterization state. None is 0, and FlagBitsMaxEnum is the 32-bit sentinel.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkPipelineRasterizationStateCreateFlags
{
    None = 0,
    FlagBitsMaxEnum = 0x7FFFFFFF
}
