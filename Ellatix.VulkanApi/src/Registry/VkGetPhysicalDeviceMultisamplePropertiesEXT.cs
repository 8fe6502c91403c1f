/*
 * Holds a typed Cdecl function pointer taking a physical device, a sample-count flags value and a
 * properties struct pointer the callee fills; it returns void, so no error code comes back.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceMultisamplePropertiesEXT(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkSampleCountFlags, VkMultisamplePropertiesEXT*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkSampleCountFlags, VkMultisamplePropertiesEXT*, void> Invoke = handle;
   /// <summary>
   /// Retypes the loader pointer without checks.
   /// </summary>
   public static explicit operator VkGetPhysicalDeviceMultisamplePropertiesEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkSampleCountFlags, VkMultisamplePropertiesEXT*, void>) func.Invoke);
}
