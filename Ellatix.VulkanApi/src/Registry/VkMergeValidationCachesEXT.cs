/*
 * Typed wrapper for the native command that merges validation caches into one.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkMergeValidationCachesEXT(delegate* unmanaged[Cdecl]<VkDevice, VkValidationCacheEXT, int, VkValidationCacheEXT*, VkResult> handle)
{
   /// <summary>
   /// Invoke takes the device, the destination cache, a source count, and a pointer to that many
   /// source caches, and returns a VkResult.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkValidationCacheEXT, int, VkValidationCacheEXT*, VkResult> Invoke = handle;
   public static explicit operator VkMergeValidationCachesEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkValidationCacheEXT, int, VkValidationCacheEXT*, VkResult>) func.Invoke);
}
