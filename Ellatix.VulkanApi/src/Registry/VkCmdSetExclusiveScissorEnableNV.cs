/*
 * Typed wrapper over an unmanaged Cdecl function taking a command buffer, two ints and a Bool32
 * pointer, with void return.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetExclusiveScissorEnableNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, Bool32*, void> handle)
{
   /// <summary>
   /// The Bool32 memory must stay fixed until the call returns.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, Bool32*, void> Invoke = handle;
   public static explicit operator VkCmdSetExclusiveScissorEnableNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, Bool32*, void>) func.Invoke);
}
