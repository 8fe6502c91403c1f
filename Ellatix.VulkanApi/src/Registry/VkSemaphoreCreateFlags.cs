/*
 * A flag set with only None and the int.MaxValue sentinel defined.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkSemaphoreCreateFlags
{
    None = 0,
    FlagBitsMaxEnum = 0x7FFFFFFF
}
