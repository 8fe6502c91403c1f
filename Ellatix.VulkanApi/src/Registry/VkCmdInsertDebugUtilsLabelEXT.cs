/*
 * Typed wrapper over an unmanaged Cdecl function taking a command buffer and a
 * VkDebugUtilsLabelEXT pointer, with void return.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdInsertDebugUtilsLabelEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDebugUtilsLabelEXT*, void> handle)
{
   /// <summary>
   /// The label struct's memory must stay fixed until the native call returns.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDebugUtilsLabelEXT*, void> Invoke = handle;
   public static explicit operator VkCmdInsertDebugUtilsLabelEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDebugUtilsLabelEXT*, void>) func.Invoke);
}
