/*
 * Exposes a single VkDescriptorSetLayout handle for any type that holds one.
 */
namespace Ellatix.VulkanApi.Abstractions;

public interface IDescriptorSetLayoutWrapper
{
    VkDescriptorSetLayout DescriptorSetLayout { get; }
}
