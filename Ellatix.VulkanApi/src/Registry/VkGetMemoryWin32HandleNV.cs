/*
 * Holds a typed Cdecl function pointer taking a device, a device-memory object and NV handle-type
 * flags; it writes an nint handle through its last argument and returns VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetMemoryWin32HandleNV(delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, VkExternalMemoryHandleTypeFlagsNV, nint*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, VkExternalMemoryHandleTypeFlagsNV, nint*, VkResult> Invoke = handle;
   /// <summary>
   /// The conversion copies only the raw pointer.
   /// </summary>
   public static explicit operator VkGetMemoryWin32HandleNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, VkExternalMemoryHandleTypeFlagsNV, nint*, VkResult>) func.Invoke);
}
