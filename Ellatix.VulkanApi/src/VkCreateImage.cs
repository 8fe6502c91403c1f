/*
 * Holds a Cdecl function pointer that creates the VkImage described by create-info. The result
 * code is returned and the handle is written through the final pointer.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreateImage(delegate* unmanaged[Cdecl]<VkDevice, VkImageCreateInfo*, VkAllocationCallbacks*, VkImage*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkImageCreateInfo*, VkAllocationCallbacks*, VkImage*, VkResult> Invoke = handle;
   public static explicit operator VkCreateImage(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkImageCreateInfo*, VkAllocationCallbacks*, VkImage*, VkResult>) func.Invoke);
}
