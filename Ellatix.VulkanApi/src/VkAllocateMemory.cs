/*
 * Holds a Cdecl function pointer for allocating device memory. The native call writes the new
 * VkDeviceMemory through its last pointer and reports success or failure as a VkResult.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkAllocateMemory(delegate* unmanaged[Cdecl]<VkDevice, VkMemoryAllocateInfo*, VkAllocationCallbacks*, VkDeviceMemory*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkMemoryAllocateInfo*, VkAllocationCallbacks*, VkDeviceMemory*, VkResult> Invoke = handle;
   public static explicit operator VkAllocateMemory(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkMemoryAllocateInfo*, VkAllocationCallbacks*, VkDeviceMemory*, VkResult>) func.Invoke);
}
