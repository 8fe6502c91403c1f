/*
 * Holds a Cdecl function pointer that destroys a logical device, taking optional allocation
 * callbacks and returning nothing to the caller.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkDestroyDevice(delegate* unmanaged[Cdecl]<VkDevice, VkAllocationCallbacks*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkAllocationCallbacks*, void> Invoke = handle;
   public static explicit operator VkDestroyDevice(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkAllocationCallbacks*, void>) func.Invoke);
}
