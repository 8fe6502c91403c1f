/*
 * Typed wrapper over an unmanaged Cdecl function taking a device, an int and a pointer to binding
 * info structs, returning VkResult, called through Invoke.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkBindAccelerationStructureMemoryNV(delegate* unmanaged[Cdecl]<VkDevice, int, VkBindAccelerationStructureMemoryInfoNV*, VkResult> handle)
{
   /// <summary>
   /// Pointed-to memory must stay fixed while the call runs.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkDevice, int, VkBindAccelerationStructureMemoryInfoNV*, VkResult> Invoke = handle;
   public static explicit operator VkBindAccelerationStructureMemoryNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, int, VkBindAccelerationStructureMemoryInfoNV*, VkResult>) func.Invoke);
}
