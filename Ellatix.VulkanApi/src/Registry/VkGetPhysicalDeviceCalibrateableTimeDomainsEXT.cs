/*
 * Holds a typed Cdecl function pointer taking a physical device, an int count pointer and a
 * time-domain array pointer, returning VkResult, in Vulkan's count-then-array enumeration form.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceCalibrateableTimeDomainsEXT(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkTimeDomainKHR*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkTimeDomainKHR*, VkResult> Invoke = handle;
   /// <summary>
   /// The loader pointer is copied unchanged.
   /// </summary>
   public static explicit operator VkGetPhysicalDeviceCalibrateableTimeDomainsEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkTimeDomainKHR*, VkResult>) func.Invoke);
}
