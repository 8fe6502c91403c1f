/*
 * Holds a Cdecl function pointer that fills VkPhysicalDeviceProperties for a physical device
 * through the given pointer, with no result code.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceProperties(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceProperties*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceProperties*, void> Invoke = handle;
   public static explicit operator VkGetPhysicalDeviceProperties(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceProperties*, void>) func.Invoke);
}
