/*
 * Holds a Cdecl function pointer that destroys a query pool belonging to the given device, with
 * optional allocation callbacks and no return value.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkDestroyQueryPool(delegate* unmanaged[Cdecl]<VkDevice, VkQueryPool, VkAllocationCallbacks*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkQueryPool, VkAllocationCallbacks*, void> Invoke = handle;
   public static explicit operator VkDestroyQueryPool(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkQueryPool, VkAllocationCallbacks*, void>) func.Invoke);
}
