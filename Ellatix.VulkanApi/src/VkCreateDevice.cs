/*
 * Holds a Cdecl function pointer that creates a logical VkDevice from a physical device and its
 * create-info. It returns a VkResult and writes the device through its last pointer.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreateDevice(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkDeviceCreateInfo*, VkAllocationCallbacks*, VkDevice*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkDeviceCreateInfo*, VkAllocationCallbacks*, VkDevice*, VkResult> Invoke = handle;
   public static explicit operator VkCreateDevice(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkDeviceCreateInfo*, VkAllocationCallbacks*, VkDevice*, VkResult>) func.Invoke);
}
