/*
 * Typed cdecl pointer to the device command that exports a fence as a Win32 handle. The handle is
 * written as an nint through the last pointer, with a VkResult as status.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetFenceWin32HandleKHR(delegate* unmanaged[Cdecl]<VkDevice, VkFenceGetWin32HandleInfoKHR*, nint*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkFenceGetWin32HandleInfoKHR*, nint*, VkResult> Invoke = handle;
   public static explicit operator VkGetFenceWin32HandleKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkFenceGetWin32HandleInfoKHR*, nint*, VkResult>) func.Invoke);
}
