/*
 * Holds a typed Cdecl function pointer taking a device and a semaphore get-Win32-handle info
 * pointer; it writes the handle into an nint slot and returns VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetSemaphoreWin32HandleKHR(delegate* unmanaged[Cdecl]<VkDevice, VkSemaphoreGetWin32HandleInfoKHR*, nint*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkSemaphoreGetWin32HandleInfoKHR*, nint*, VkResult> Invoke = handle;
   /// <summary>
   /// Copies the loader pointer under this signature.
   /// </summary>
   public static explicit operator VkGetSemaphoreWin32HandleKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSemaphoreGetWin32HandleInfoKHR*, nint*, VkResult>) func.Invoke);
}
