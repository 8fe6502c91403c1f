/*
 * Holds a typed Cdecl function pointer taking a device, handle-type flags and a Win32 handle
 * passed by value as nint; it fills a properties struct and returns VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetMemoryWin32HandlePropertiesKHR(delegate* unmanaged[Cdecl]<VkDevice, VkExternalMemoryHandleTypeFlags, nint, VkMemoryWin32HandlePropertiesKHR*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkExternalMemoryHandleTypeFlags, nint, VkMemoryWin32HandlePropertiesKHR*, VkResult> Invoke = handle;
   /// <summary>
   /// Because the operator is explicit, each conversion needs a visible cast; nothing checks the
   /// native signature.
   /// </summary>
   public static explicit operator VkGetMemoryWin32HandlePropertiesKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkExternalMemoryHandleTypeFlags, nint, VkMemoryWin32HandlePropertiesKHR*, VkResult>) func.Invoke);
}
