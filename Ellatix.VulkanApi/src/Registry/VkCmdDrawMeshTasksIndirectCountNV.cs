/*
 * Typed wrapper over an unmanaged Cdecl function taking a command buffer, two buffer and
 * ByteSize64 pairs and two ints, with void return.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdDrawMeshTasksIndirectCountNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, int, int, void> handle)
{
   /// <summary>
   /// The two buffer pairs share types, so the compiler does not enforce their order.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, int, int, void> Invoke = handle;
   public static explicit operator VkCmdDrawMeshTasksIndirectCountNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, int, int, void>) func.Invoke);
}
