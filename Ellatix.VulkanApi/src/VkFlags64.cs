/*
 * Wraps 64-bit flags. An int is sign-extended, so -1 sets all 64 bits.
 */
namespace Ellatix.VulkanApi;

public readonly record struct VkFlags64(ulong Value)
{
	public static implicit operator VkFlags64(int value)
		=> new VkFlags64((ulong)value);
}
