/*
 * Holds a typed Cdecl function pointer taking a physical device, a surface-info struct pointer, an
 * int* count and a present-mode array, returning VkResult; the count and array follow Vulkan's
 * two-call enumeration pattern.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceSurfacePresentModes2EXT(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceSurfaceInfo2KHR*, int*, VkPresentModeKHR*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceSurfaceInfo2KHR*, int*, VkPresentModeKHR*, VkResult> Invoke = handle;
   public static explicit operator VkGetPhysicalDeviceSurfacePresentModes2EXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceSurfaceInfo2KHR*, int*, VkPresentModeKHR*, VkResult>) func.Invoke);
}
