/*
 * Typed cdecl pointer to the device command that exports Metal objects through an info struct
 * pointer. It returns void, so results can only come back through memory that struct reaches.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkExportMetalObjectsEXT(delegate* unmanaged[Cdecl]<VkDevice, VkExportMetalObjectsInfoEXT*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkExportMetalObjectsInfoEXT*, void> Invoke = handle;
   public static explicit operator VkExportMetalObjectsEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkExportMetalObjectsInfoEXT*, void>) func.Invoke);
}
