/*
 * Typed Cdecl function pointer for a device-level call that creates an acceleration structure. It
 * returns a VkResult and writes the new handle through the last pointer.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreateAccelerationStructureNV(delegate* unmanaged[Cdecl]<VkDevice, VkAccelerationStructureCreateInfoNV*, VkAllocationCallbacks*, VkAccelerationStructureNV*, VkResult> handle)
{
   /// <summary>
   /// Vulkan accepts a null allocation-callbacks pointer and then uses its default allocation. The
   /// output pointer must address writable storage for one handle.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkAccelerationStructureCreateInfoNV*, VkAllocationCallbacks*, VkAccelerationStructureNV*, VkResult> Invoke = handle;
   public static explicit operator VkCreateAccelerationStructureNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkAccelerationStructureCreateInfoNV*, VkAllocationCallbacks*, VkAccelerationStructureNV*, VkResult>) func.Invoke);
}
