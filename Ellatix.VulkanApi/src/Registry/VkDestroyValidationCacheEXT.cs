/*
 * Typed cdecl pointer to the device command that destroys a validation cache, passed by value
 * along with an allocator pointer, returning void.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkDestroyValidationCacheEXT(delegate* unmanaged[Cdecl]<VkDevice, VkValidationCacheEXT, VkAllocationCallbacks*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkValidationCacheEXT, VkAllocationCallbacks*, void> Invoke = handle;
   /// <summary>
   /// Reinterprets the address without checking it, so the source must be this command's entry
   /// point.
   /// </summary>
   public static explicit operator VkDestroyValidationCacheEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkValidationCacheEXT, VkAllocationCallbacks*, void>) func.Invoke);
}
