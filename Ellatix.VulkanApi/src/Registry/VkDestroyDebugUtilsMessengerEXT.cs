/*
 * Typed cdecl pointer to the instance command that destroys a debug messenger. It takes the
 * messenger handle by value and an allocator pointer, and has no result.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkDestroyDebugUtilsMessengerEXT(delegate* unmanaged[Cdecl]<VkInstance, VkDebugUtilsMessengerEXT, VkAllocationCallbacks*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkInstance, VkDebugUtilsMessengerEXT, VkAllocationCallbacks*, void> Invoke = handle;
   /// <summary>
   /// Explicit cast with no signature check.
   /// </summary>
   public static explicit operator VkDestroyDebugUtilsMessengerEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkInstance, VkDebugUtilsMessengerEXT, VkAllocationCallbacks*, void>) func.Invoke);
}
