/*
 * Wraps a 64-bit device address. An int is cast, so -1 sign-extends to all ones.
 */
namespace Ellatix.VulkanApi;

public readonly record struct VkDeviceAddress(ulong Value)
{
	public static implicit operator VkDeviceAddress(int value)
		=> new VkDeviceAddress((ulong)value);
}
