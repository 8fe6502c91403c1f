/*
 * Typed wrapper over an unmanaged Cdecl function taking a command buffer and a session handle,
 * returning VkResult through Invoke.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdBeginGpaSessionAMD(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkGpaSessionAMD, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkGpaSessionAMD, VkResult> Invoke = handle;
   /// <summary>
   /// The cast trusts that the source pointer has this exact signature.
   /// </summary>
   public static explicit operator VkCmdBeginGpaSessionAMD(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkGpaSessionAMD, VkResult>) func.Invoke);
}
