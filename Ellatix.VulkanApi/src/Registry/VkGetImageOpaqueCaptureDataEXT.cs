/*
 * Typed cdecl pointer to the device command that gets opaque capture data for a batch of images;
 * the int counts the entries in the image array.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetImageOpaqueCaptureDataEXT(delegate* unmanaged[Cdecl]<VkDevice, int, VkImage*, VkHostAddressRangeEXT*, VkResult> handle)
{
   /// <summary>
   /// For 4 images, the image pointer must reference 4 consecutive VkImage handles.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkDevice, int, VkImage*, VkHostAddressRangeEXT*, VkResult> Invoke = handle;
   public static explicit operator VkGetImageOpaqueCaptureDataEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, int, VkImage*, VkHostAddressRangeEXT*, VkResult>) func.Invoke);
}
