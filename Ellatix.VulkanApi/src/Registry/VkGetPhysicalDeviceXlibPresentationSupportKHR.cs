/*
 * Holds a typed Cdecl function pointer taking a physical device, a queue family index, a raw
 * display pointer and an nint visual id, returning Bool32.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceXlibPresentationSupportKHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, void*, nint, Bool32> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, void*, nint, Bool32> Invoke = handle;
   /// <summary>
   /// Only the raw pointer is carried over, so the native function must match this signature.
   /// </summary>
   public static explicit operator VkGetPhysicalDeviceXlibPresentationSupportKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, void*, nint, Bool32>) func.Invoke);
}
