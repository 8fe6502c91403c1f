/*
 * Typed cdecl pointer to the command that creates a debug messenger from an instance, create info
 * and an allocator. The new handle is written through the last pointer and the status comes back
 * as a VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreateDebugUtilsMessengerEXT(delegate* unmanaged[Cdecl]<VkInstance, VkDebugUtilsMessengerCreateInfoEXT*, VkAllocationCallbacks*, VkDebugUtilsMessengerEXT*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkInstance, VkDebugUtilsMessengerCreateInfoEXT*, VkAllocationCallbacks*, VkDebugUtilsMessengerEXT*, VkResult> Invoke = handle;
   /// <summary>
   /// The cast reinterprets the untyped address without checking its signature, so it must be the
   /// address loaded for this command.
   /// </summary>
   public static explicit operator VkCreateDebugUtilsMessengerEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkInstance, VkDebugUtilsMessengerCreateInfoEXT*, VkAllocationCallbacks*, VkDebugUtilsMessengerEXT*, VkResult>) func.Invoke);
}
