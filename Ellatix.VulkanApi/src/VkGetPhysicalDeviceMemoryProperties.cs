/*
 * Holds a Cdecl function pointer that fills VkPhysicalDeviceMemoryProperties for a physical device
 * through the given pointer and returns nothing.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceMemoryProperties(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceMemoryProperties*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceMemoryProperties*, void> Invoke = handle;
   public static explicit operator VkGetPhysicalDeviceMemoryProperties(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceMemoryProperties*, void>) func.Invoke);
}
