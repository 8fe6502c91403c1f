/*
 * Holds a typed Cdecl function pointer taking a device, a swapchain, a timing properties struct
 * pointer and an nint* last argument, returning VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetSwapchainTimingPropertiesEXT(delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkSwapchainTimingPropertiesEXT*, nint*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkSwapchainTimingPropertiesEXT*, nint*, VkResult> Invoke = handle;
   /// <summary>
   /// The retype is unchecked, so the loader must have resolved exactly this entry point.
   /// </summary>
   public static explicit operator VkGetSwapchainTimingPropertiesEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkSwapchainTimingPropertiesEXT*, nint*, VkResult>) func.Invoke);
}
