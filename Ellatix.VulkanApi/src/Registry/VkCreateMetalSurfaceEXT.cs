/*
 * Typed cdecl pointer to the instance command that builds a surface from a Metal create-info
 * struct. The resulting VkSurfaceKHR is written through the last argument.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreateMetalSurfaceEXT(delegate* unmanaged[Cdecl]<VkInstance, VkMetalSurfaceCreateInfoEXT*, VkAllocationCallbacks*, VkSurfaceKHR*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkInstance, VkMetalSurfaceCreateInfoEXT*, VkAllocationCallbacks*, VkSurfaceKHR*, VkResult> Invoke = handle;
   /// <summary>
   /// The address is cast without any signature check, so a mismatched source breaks the call.
   /// </summary>
   public static explicit operator VkCreateMetalSurfaceEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkInstance, VkMetalSurfaceCreateInfoEXT*, VkAllocationCallbacks*, VkSurfaceKHR*, VkResult>) func.Invoke);
}
