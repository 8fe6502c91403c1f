/*
 * Holds a typed Cdecl function pointer taking a physical device, an int* count and an array of
 * tool-property structs, returning VkResult; the count pointer is in-out, giving the capacity
 * going in and the entries written coming back.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceToolPropertiesEXT(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkPhysicalDeviceToolProperties*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkPhysicalDeviceToolProperties*, VkResult> Invoke = handle;
   public static explicit operator VkGetPhysicalDeviceToolPropertiesEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkPhysicalDeviceToolProperties*, VkResult>) func.Invoke);
}
