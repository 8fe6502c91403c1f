/*
 * Holds a Cdecl function pointer that fills a VkPhysicalDeviceFeatures struct for a physical
 * device through the supplied pointer and returns nothing.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceFeatures(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceFeatures*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceFeatures*, void> Invoke = handle;
   public static explicit operator VkGetPhysicalDeviceFeatures(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceFeatures*, void>) func.Invoke);
}
