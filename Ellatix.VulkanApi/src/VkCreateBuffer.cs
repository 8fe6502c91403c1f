/*
 * Holds a Cdecl function pointer that creates a buffer from a create-info pointer and optional
 * allocation callbacks, writing the VkBuffer through its final pointer argument.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreateBuffer(delegate* unmanaged[Cdecl]<VkDevice, VkBufferCreateInfo*, VkAllocationCallbacks*, VkBuffer*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkBufferCreateInfo*, VkAllocationCallbacks*, VkBuffer*, VkResult> Invoke = handle;
   public static explicit operator VkCreateBuffer(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkBufferCreateInfo*, VkAllocationCallbacks*, VkBuffer*, VkResult>) func.Invoke);
}
