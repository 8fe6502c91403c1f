/*
 * Holds a Cdecl function pointer that lists a physical device's queue family properties into an
 * array. The int pointer is an in-out count, and there is no result code.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceQueueFamilyProperties(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkQueueFamilyProperties*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkQueueFamilyProperties*, void> Invoke = handle;
   public static explicit operator VkGetPhysicalDeviceQueueFamilyProperties(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkQueueFamilyProperties*, void>) func.Invoke);
}
