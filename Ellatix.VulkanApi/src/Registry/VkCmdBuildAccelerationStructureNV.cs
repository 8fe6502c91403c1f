/*
 * Typed wrapper over an unmanaged Cdecl function with nine arguments: command buffer, info
 * pointer, a buffer and a ByteSize64, a Bool32, two acceleration structures, then another buffer
 * and ByteSize64; returns void.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdBuildAccelerationStructureNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkAccelerationStructureInfoNV*, VkBuffer, ByteSize64, Bool32, VkAccelerationStructureNV, VkAccelerationStructureNV, VkBuffer, ByteSize64, void> handle)
{
   /// <summary>
   /// The two VkAccelerationStructureNV handles and the two VkBuffer, ByteSize64 pairs share types,
   /// so swapped arguments still compile.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkAccelerationStructureInfoNV*, VkBuffer, ByteSize64, Bool32, VkAccelerationStructureNV, VkAccelerationStructureNV, VkBuffer, ByteSize64, void> Invoke = handle;
   public static explicit operator VkCmdBuildAccelerationStructureNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkAccelerationStructureInfoNV*, VkBuffer, ByteSize64, Bool32, VkAccelerationStructureNV, VkAccelerationStructureNV, VkBuffer, ByteSize64, void>) func.Invoke);
}
