/*
 * Holds a typed Cdecl function pointer taking a physical device, an int* count and a properties
 * array; under Vulkan's enumeration pattern, a null array asks only for the count, and a second
 * call fills that many entries.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceCooperativeMatrixPropertiesNV(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkCooperativeMatrixPropertiesNV*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkCooperativeMatrixPropertiesNV*, VkResult> Invoke = handle;
   public static explicit operator VkGetPhysicalDeviceCooperativeMatrixPropertiesNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkCooperativeMatrixPropertiesNV*, VkResult>) func.Invoke);
}
