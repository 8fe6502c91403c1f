/*
 * Holds a Cdecl function pointer that destroys a fence of the given device, taking optional
 * allocation callbacks and reporting no result.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkDestroyFence(delegate* unmanaged[Cdecl]<VkDevice, VkFence, VkAllocationCallbacks*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkFence, VkAllocationCallbacks*, void> Invoke = handle;
   public static explicit operator VkDestroyFence(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkFence, VkAllocationCallbacks*, void>) func.Invoke);
}
