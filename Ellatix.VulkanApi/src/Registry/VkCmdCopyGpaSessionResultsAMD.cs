/*
 * Typed wrapper over an unmanaged Cdecl function taking a command buffer and a session handle,
 * returning nothing.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdCopyGpaSessionResultsAMD(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkGpaSessionAMD, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkGpaSessionAMD, void> Invoke = handle;
   /// <summary>
   /// Reinterprets the generic pointer's Invoke as this signature without any check.
   /// </summary>
   public static explicit operator VkCmdCopyGpaSessionResultsAMD(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkGpaSessionAMD, void>) func.Invoke);
}
