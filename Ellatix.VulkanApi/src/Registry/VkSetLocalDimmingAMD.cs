/*
 * A typed cdecl function pointer that takes a device, a swapchain and a Bool32 switch. It returns
 * void, so the caller gets no VkResult to check.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkSetLocalDimmingAMD(delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, Bool32, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, Bool32, void> Invoke = handle;
   public static explicit operator VkSetLocalDimmingAMD(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, Bool32, void>) func.Invoke);
}
