/*
 * Typed wrapper for the native command that imports a Windows handle into a semaphore, invoked
 * with a device and a pointer to the import info.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkImportSemaphoreWin32HandleKHR(delegate* unmanaged[Cdecl]<VkDevice, VkImportSemaphoreWin32HandleInfoKHR*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkImportSemaphoreWin32HandleInfoKHR*, VkResult> Invoke = handle;
   /// <summary>
   /// The explicit cast retypes the untyped pointer without checking it, so the result is valid
   /// only when func was loaded for this command.
   /// </summary>
   public static explicit operator VkImportSemaphoreWin32HandleKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkImportSemaphoreWin32HandleInfoKHR*, VkResult>) func.Invoke);
}
