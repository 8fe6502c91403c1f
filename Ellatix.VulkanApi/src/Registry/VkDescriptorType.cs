/*
 * Descriptor kinds as fixed native numbers; the values, including the jump from 2 to 6, must stay
 * exactly as listed.
 */
namespace Ellatix.VulkanApi;

public enum VkDescriptorType
{
    Sampler = 0,
    CombinedImageSampler = 1,
    SampledImage = 2,
    UniformBuffer = 6,
    StorageBuffer = 7,
    MaxEnum = 0x7FFFFFFF
}
