/*
 * Holds a typed Cdecl function pointer taking a device, an input info struct pointer and an output
 * properties struct pointer for past presentation timings, returning VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPastPresentationTimingEXT(delegate* unmanaged[Cdecl]<VkDevice, VkPastPresentationTimingInfoEXT*, VkPastPresentationTimingPropertiesEXT*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkPastPresentationTimingInfoEXT*, VkPastPresentationTimingPropertiesEXT*, VkResult> Invoke = handle;
   /// <summary>
   /// Copies func.Invoke under this signature, so the native function must take exactly these
   /// parameters.
   /// </summary>
   public static explicit operator VkGetPastPresentationTimingEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkPastPresentationTimingInfoEXT*, VkPastPresentationTimingPropertiesEXT*, VkResult>) func.Invoke);
}
