/*
 * Typed Cdecl function pointer for an instance-level call that creates an Android surface from
 * create info, optional allocation callbacks and a pointer for the output surface handle.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreateAndroidSurfaceKHR(delegate* unmanaged[Cdecl]<VkInstance, VkAndroidSurfaceCreateInfoKHR*, VkAllocationCallbacks*, VkSurfaceKHR*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkInstance, VkAndroidSurfaceCreateInfoKHR*, VkAllocationCallbacks*, VkSurfaceKHR*, VkResult> Invoke = handle;
   /// <summary>
   /// Takes a VkInstance first, so the untyped pointer must come from an instance-level lookup for
   /// this command.
   /// </summary>
   public static explicit operator VkCreateAndroidSurfaceKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkInstance, VkAndroidSurfaceCreateInfoKHR*, VkAllocationCallbacks*, VkSurfaceKHR*, VkResult>) func.Invoke);
}
