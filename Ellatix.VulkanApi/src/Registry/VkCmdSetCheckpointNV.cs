/*
 * Typed wrapper over an unmanaged Cdecl function taking a command buffer and an untyped pointer,
 * with void return.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetCheckpointNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, void*, void> handle)
{
   /// <summary>
   /// The void* reaches native code unchanged, untyped and unchecked.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, void*, void> Invoke = handle;
   public static explicit operator VkCmdSetCheckpointNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, void*, void>) func.Invoke);
}
