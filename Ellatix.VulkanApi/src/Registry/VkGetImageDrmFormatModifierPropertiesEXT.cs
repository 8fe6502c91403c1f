/*
 * Typed cdecl pointer to the device command that writes an image's DRM format modifier properties
 * through the output pointer. It takes the image by value and returns a VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetImageDrmFormatModifierPropertiesEXT(delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkImageDrmFormatModifierPropertiesEXT*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkImageDrmFormatModifierPropertiesEXT*, VkResult> Invoke = handle;
   /// <summary>
   /// Unchecked reinterpretation of the loaded address.
   /// </summary>
   public static explicit operator VkGetImageDrmFormatModifierPropertiesEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkImageDrmFormatModifierPropertiesEXT*, VkResult>) func.Invoke);
}
