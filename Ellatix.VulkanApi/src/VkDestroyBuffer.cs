/*
 * Holds a Cdecl function pointer that destroys a buffer owned by the given device. Its return type
 * is void, so it reports no result code.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkDestroyBuffer(delegate* unmanaged[Cdecl]<VkDevice, VkBuffer, VkAllocationCallbacks*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkBuffer, VkAllocationCallbacks*, void> Invoke = handle;
   public static explicit operator VkDestroyBuffer(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkBuffer, VkAllocationCallbacks*, void>) func.Invoke);
}
