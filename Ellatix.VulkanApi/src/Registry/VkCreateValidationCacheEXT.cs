/*
 * Typed cdecl pointer to the device command that creates a validation cache from create info and
 * an allocator. It returns a VkResult and writes the cache handle through the final pointer.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreateValidationCacheEXT(delegate* unmanaged[Cdecl]<VkDevice, VkValidationCacheCreateInfoEXT*, VkAllocationCallbacks*, VkValidationCacheEXT*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkValidationCacheCreateInfoEXT*, VkAllocationCallbacks*, VkValidationCacheEXT*, VkResult> Invoke = handle;
   /// <summary>
   /// The pointer is reinterpreted unchecked, so it must be the one loaded for this command name.
   /// </summary>
   public static explicit operator VkCreateValidationCacheEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkValidationCacheCreateInfoEXT*, VkAllocationCallbacks*, VkValidationCacheEXT*, VkResult>) func.Invoke);
}
