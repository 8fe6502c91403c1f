/*
 * Holds a cdecl function pointer that takes a device and a swapchain and returns VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkReleaseFullScreenExclusiveModeEXT(delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkResult> Invoke = handle;
   /// <summary>
   /// The explicit cast reuses the pointer held by PfnVkVoidFunction under this signature without
   /// checking it.
   /// </summary>
   public static explicit operator VkReleaseFullScreenExclusiveModeEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkResult>) func.Invoke);
}
