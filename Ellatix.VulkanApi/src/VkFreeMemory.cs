/*
 * Holds a Cdecl function pointer that frees a VkDeviceMemory allocation of the given device, with
 * optional allocation callbacks and no return value.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkFreeMemory(delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, VkAllocationCallbacks*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, VkAllocationCallbacks*, void> Invoke = handle;
   public static explicit operator VkFreeMemory(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, VkAllocationCallbacks*, void>) func.Invoke);
}
