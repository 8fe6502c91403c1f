/*
 * Exposes a descriptor set handle along with its dynamic offsets, which are empty unless an
 * implementer overrides them.
 */
using Ellatix.Pointers;

namespace Ellatix.VulkanApi.Abstractions;

public interface IDescriptorSetWrapper : IDescriptorSetLayoutWrapper
{
    VkDescriptorSet DescriptorSet { get; }

    ReadOnlySpan<ByteSize32> DynamicOffsets => [];
}
