/*
 * Flags enum whose only members are None and FlagBitsMaxEnum (0x7FFFFFFF).
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkBufferViewCreateFlags
{
    None = 0,
    FlagBitsMaxEnum = 0x7FFFFFFF
}
