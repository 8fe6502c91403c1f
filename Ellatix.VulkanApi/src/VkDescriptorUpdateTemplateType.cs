/*
 * Selects whether a descriptor update template targets a descriptor set or push descriptors.
 */
namespace Ellatix.VulkanApi;

public enum VkDescriptorUpdateTemplateType : int
{
    DescriptorSet = 0,
    PushDescriptors = 1,
    /// <summary>
    /// KHR names repeat the core values, so either spelling compares equal.
    /// </summary>
    PushDescriptorsKHR = 1,
    DescriptorSetKHR = 0,
    MaxEnum = 2147483647,
}
