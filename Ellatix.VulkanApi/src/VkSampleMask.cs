/*
 * Wraps a 32-bit sample mask. An int converts bit for bit, so -1 becomes all ones.
 */
namespace Ellatix.VulkanApi;

public readonly record struct VkSampleMask(uint Value)
{
	public static implicit operator VkSampleMask(int value)
		=> new VkSampleMask((uint)value);
}
