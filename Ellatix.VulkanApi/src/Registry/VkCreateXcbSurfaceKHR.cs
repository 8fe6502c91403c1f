/*
 * Typed cdecl pointer to the instance command that creates a VkSurfaceKHR from XCB create info,
 * with the handle written through the last pointer and a VkResult returned.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreateXcbSurfaceKHR(delegate* unmanaged[Cdecl]<VkInstance, VkXcbSurfaceCreateInfoKHR*, VkAllocationCallbacks*, VkSurfaceKHR*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkInstance, VkXcbSurfaceCreateInfoKHR*, VkAllocationCallbacks*, VkSurfaceKHR*, VkResult> Invoke = handle;
   /// <summary>
   /// Casting only relabels the address; calling it when it holds another command's address passes
   /// the wrong arguments.
   /// </summary>
   public static explicit operator VkCreateXcbSurfaceKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkInstance, VkXcbSurfaceCreateInfoKHR*, VkAllocationCallbacks*, VkSurfaceKHR*, VkResult>) func.Invoke);
}
