/*
 * Typed wrapper over an unmanaged Cdecl function taking a command buffer and a VkBindHeapInfoEXT
 * pointer, with no return value.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdBindResourceHeapEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBindHeapInfoEXT*, void> handle)
{
   /// <summary>
   /// Returning void, the call reports nothing back to check.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBindHeapInfoEXT*, void> Invoke = handle;
   public static explicit operator VkCmdBindResourceHeapEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBindHeapInfoEXT*, void>) func.Invoke);
}
