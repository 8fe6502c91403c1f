/*
 * Typed Cdecl function pointer for writing acceleration structure properties into a query pool
 * while recording a command buffer.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdWriteAccelerationStructuresPropertiesNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkAccelerationStructureNV*, VkQueryType, VkQueryPool, int, void> handle)
{
   /// <summary>
   /// The arguments run: command buffer, an int, a pointer to acceleration structure handles, query
   /// type, query pool, then an int. The handle array must stay valid until the call returns.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkAccelerationStructureNV*, VkQueryType, VkQueryPool, int, void> Invoke = handle;
   public static explicit operator VkCmdWriteAccelerationStructuresPropertiesNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkAccelerationStructureNV*, VkQueryType, VkQueryPool, int, void>) func.Invoke);
}
