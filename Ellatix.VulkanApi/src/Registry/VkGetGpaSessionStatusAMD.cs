/*
 * Typed cdecl pointer to the device command that reports a GPA session's status solely as its
 * VkResult, taking only the device and the session handle.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetGpaSessionStatusAMD(delegate* unmanaged[Cdecl]<VkDevice, VkGpaSessionAMD, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkGpaSessionAMD, VkResult> Invoke = handle;
   /// <summary>
   /// Cast without any signature check.
   /// </summary>
   public static explicit operator VkGetGpaSessionStatusAMD(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkGpaSessionAMD, VkResult>) func.Invoke);
}
