/*
 * Typed wrapper over an unmanaged Cdecl function taking a command buffer and two ints, with void
 * return, called through Invoke.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdDrawMeshTasksNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, void> Invoke = handle;
   /// <summary>
   /// The cast does not verify the pointer's signature.
   /// </summary>
   public static explicit operator VkCmdDrawMeshTasksNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, void>) func.Invoke);
}
