/*
 * Typed wrapper over an unmanaged Cdecl function taking a physical device and a display handle,
 * returning VkResult, called through Invoke.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkAcquireWinrtDisplayNV(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkDisplayKHR, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkDisplayKHR, VkResult> Invoke = handle;
   /// <summary>
   /// Reinterprets the generic pointer with no check that the signatures match.
   /// </summary>
   public static explicit operator VkAcquireWinrtDisplayNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkDisplayKHR, VkResult>) func.Invoke);
}
