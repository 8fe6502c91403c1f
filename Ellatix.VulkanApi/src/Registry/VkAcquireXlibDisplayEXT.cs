/*
 * Typed wrapper over an unmanaged Cdecl function taking a physical device, a raw pointer and a
 * display, returning VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkAcquireXlibDisplayEXT(delegate* unmanaged[Cdecl]<VkPhysicalDevice, void*, VkDisplayKHR, VkResult> handle)
{
   /// <summary>
   /// The raw pointer passes to native code unchanged and untyped.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, void*, VkDisplayKHR, VkResult> Invoke = handle;
   public static explicit operator VkAcquireXlibDisplayEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, void*, VkDisplayKHR, VkResult>) func.Invoke);
}
