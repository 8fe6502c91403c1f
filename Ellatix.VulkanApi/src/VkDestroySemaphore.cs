/*
 * Holds a Cdecl function pointer that destroys a semaphore of the given device. It takes an
 * optional allocation-callbacks pointer and has a void return.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkDestroySemaphore(delegate* unmanaged[Cdecl]<VkDevice, VkSemaphore, VkAllocationCallbacks*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkSemaphore, VkAllocationCallbacks*, void> Invoke = handle;
   public static explicit operator VkDestroySemaphore(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSemaphore, VkAllocationCallbacks*, void>) func.Invoke);
}
