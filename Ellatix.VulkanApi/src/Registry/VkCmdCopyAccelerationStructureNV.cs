/*
 * Typed wrapper over an unmanaged Cdecl function taking a command buffer, two acceleration
 * structure handles and a copy mode, with void return.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdCopyAccelerationStructureNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkAccelerationStructureNV, VkAccelerationStructureNV, VkCopyAccelerationStructureModeKHR, void> handle)
{
   /// <summary>
   /// Both handles share a type, so passing them in the wrong order still compiles.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkAccelerationStructureNV, VkAccelerationStructureNV, VkCopyAccelerationStructureModeKHR, void> Invoke = handle;
   /// <summary>
   /// The cast performs no signature check.
   /// </summary>
   public static explicit operator VkCmdCopyAccelerationStructureNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkAccelerationStructureNV, VkAccelerationStructureNV, VkCopyAccelerationStructureModeKHR, void>) func.Invoke);
}
