/*
 * Typed cdecl pointer to the device command that takes extended surface info and writes device
 * group present mode flags through the last pointer, returning a VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetDeviceGroupSurfacePresentModes2EXT(delegate* unmanaged[Cdecl]<VkDevice, VkPhysicalDeviceSurfaceInfo2KHR*, VkDeviceGroupPresentModeFlagsKHR*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkPhysicalDeviceSurfaceInfo2KHR*, VkDeviceGroupPresentModeFlagsKHR*, VkResult> Invoke = handle;
   /// <summary>
   /// The address is cast without verification, so it must be loaded for this command.
   /// </summary>
   public static explicit operator VkGetDeviceGroupSurfacePresentModes2EXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkPhysicalDeviceSurfaceInfo2KHR*, VkDeviceGroupPresentModeFlagsKHR*, VkResult>) func.Invoke);
}
