/*
 * A typed cdecl function pointer that takes a device, a swapchain and an int queue size and
 * returns VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkSetSwapchainPresentTimingQueueSizeEXT(delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, int, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, int, VkResult> Invoke = handle;
   /// <summary>
   /// The explicit cast from PfnVkVoidFunction reuses its pointer unchanged under this signature.
   /// </summary>
   public static explicit operator VkSetSwapchainPresentTimingQueueSizeEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, int, VkResult>) func.Invoke);
}
