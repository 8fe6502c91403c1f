/*
 * Typed cdecl pointer to the device command that fills a VkMemoryRequirements2 output from
 * acceleration structure requirement info, returning no status.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetAccelerationStructureMemoryRequirementsNV(delegate* unmanaged[Cdecl]<VkDevice, VkAccelerationStructureMemoryRequirementsInfoNV*, VkMemoryRequirements2*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkAccelerationStructureMemoryRequirementsInfoNV*, VkMemoryRequirements2*, void> Invoke = handle;
   /// <summary>
   /// The cast does not check the address; another command's address would be called with the wrong
   /// arguments.
   /// </summary>
   public static explicit operator VkGetAccelerationStructureMemoryRequirementsNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkAccelerationStructureMemoryRequirementsInfoNV*, VkMemoryRequirements2*, void>) func.Invoke);
}
