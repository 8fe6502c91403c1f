/*
 * Typed wrapper over an unmanaged Cdecl function taking a command buffer, two ints and a VkRect2D
 * pointer, with void return.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetExclusiveScissorNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkRect2D*, void> handle)
{
   /// <summary>
   /// Differs from VkCmdSetExclusiveScissorEnableNV only in pointing at VkRect2D rather than
   /// Bool32.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkRect2D*, void> Invoke = handle;
   public static explicit operator VkCmdSetExclusiveScissorNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkRect2D*, void>) func.Invoke);
}
