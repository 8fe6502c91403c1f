/*
 * Typed cdecl pointer to the instance command that turns Wayland create info into a VkSurfaceKHR,
 * written through the last argument, with a VkResult as status.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreateWaylandSurfaceKHR(delegate* unmanaged[Cdecl]<VkInstance, VkWaylandSurfaceCreateInfoKHR*, VkAllocationCallbacks*, VkSurfaceKHR*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkInstance, VkWaylandSurfaceCreateInfoKHR*, VkAllocationCallbacks*, VkSurfaceKHR*, VkResult> Invoke = handle;
   /// <summary>
   /// No signature check happens here; the untyped address must already point at this command.
   /// </summary>
   public static explicit operator VkCreateWaylandSurfaceKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkInstance, VkWaylandSurfaceCreateInfoKHR*, VkAllocationCallbacks*, VkSurfaceKHR*, VkResult>) func.Invoke);
}
