/*
 * Holds a typed Cdecl function pointer taking a physical device, a queue family index, a raw
 * connection pointer and an int visual id, returning Bool32.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceXcbPresentationSupportKHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, void*, int, Bool32> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, void*, int, Bool32> Invoke = handle;
   /// <summary>
   /// Retypes the loader pointer without checks.
   /// </summary>
   public static explicit operator VkGetPhysicalDeviceXcbPresentationSupportKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, void*, int, Bool32>) func.Invoke);
}
