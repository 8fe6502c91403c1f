/*
 * Holds a Cdecl function pointer that fills VkFormatProperties for one VkFormat on a physical
 * device. It writes through the last pointer and returns nothing.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceFormatProperties(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkFormat, VkFormatProperties*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkFormat, VkFormatProperties*, void> Invoke = handle;
   public static explicit operator VkGetPhysicalDeviceFormatProperties(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkFormat, VkFormatProperties*, void>) func.Invoke);
}
