/*
 * Typed wrapper over an unmanaged Cdecl function taking a command buffer and a VkPushDataInfoEXT
 * pointer, with void return.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdPushDataEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPushDataInfoEXT*, void> handle)
{
   /// <summary>
   /// The pointed-to info must stay fixed during the call.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPushDataInfoEXT*, void> Invoke = handle;
   public static explicit operator VkCmdPushDataEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPushDataInfoEXT*, void>) func.Invoke);
}
