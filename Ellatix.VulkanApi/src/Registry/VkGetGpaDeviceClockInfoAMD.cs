/*
 * Typed cdecl pointer to the device command that fills the GPA clock info struct it is given,
 * returning a VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetGpaDeviceClockInfoAMD(delegate* unmanaged[Cdecl]<VkDevice, VkGpaDeviceGetClockInfoAMD*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkGpaDeviceGetClockInfoAMD*, VkResult> Invoke = handle;
   /// <summary>
   /// Cast without any signature check.
   /// </summary>
   public static explicit operator VkGetGpaDeviceClockInfoAMD(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkGpaDeviceGetClockInfoAMD*, VkResult>) func.Invoke);
}
