/*
 * Holds a Cdecl function pointer that creates a VkFence from create-info and optional allocation
 * callbacks, storing the handle through the last pointer argument.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreateFence(delegate* unmanaged[Cdecl]<VkDevice, VkFenceCreateInfo*, VkAllocationCallbacks*, VkFence*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkFenceCreateInfo*, VkAllocationCallbacks*, VkFence*, VkResult> Invoke = handle;
   public static explicit operator VkCreateFence(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkFenceCreateInfo*, VkAllocationCallbacks*, VkFence*, VkResult>) func.Invoke);
}
