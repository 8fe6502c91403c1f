/*
 * Flags with no named bits; MaxEnum equals int.MaxValue and is not a flag to set.
 */
namespace Ellatix.VulkanApi;

public enum VkDisplayModeCreateFlagsKHR
{
    MaxEnum = 0x7FFFFFFF
}
