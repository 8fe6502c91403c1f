/*
 * Holds a Cdecl function pointer that creates a VkSemaphore from create-info and optional
 * allocation callbacks, returning a VkResult and writing the handle through the final pointer.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreateSemaphore(delegate* unmanaged[Cdecl]<VkDevice, VkSemaphoreCreateInfo*, VkAllocationCallbacks*, VkSemaphore*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkSemaphoreCreateInfo*, VkAllocationCallbacks*, VkSemaphore*, VkResult> Invoke = handle;
   public static explicit operator VkCreateSemaphore(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSemaphoreCreateInfo*, VkAllocationCallbacks*, VkSemaphore*, VkResult>) func.Invoke);
}
