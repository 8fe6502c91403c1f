/*
 * Wraps 32-bit flags. An int converts bit for bit, so -1 sets all 32 bits.
 */
namespace Ellatix.VulkanApi;

public readonly record struct VkFlags(uint Value)
{
	public static implicit operator VkFlags(int value)
		=> new VkFlags((uint)value);
}
