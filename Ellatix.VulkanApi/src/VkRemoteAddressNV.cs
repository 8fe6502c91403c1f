/*
 * Wraps a pointer-sized address. An int widens implicitly and keeps its sign.
 */
namespace Ellatix.VulkanApi;

public readonly record struct VkRemoteAddressNV(nint Value)
{
	public static implicit operator VkRemoteAddressNV(int value)
		=> new VkRemoteAddressNV(value);
}
