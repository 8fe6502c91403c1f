/*
 * Creation flags for multisample state. None is 0, and FlagBitsMaxEnum is the 32-bit sentinel.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkPipelineMultisampleStateCreateFlags
{
    None = 0,
    FlagBitsMaxEnum = 0x7FFFFFFF
}
