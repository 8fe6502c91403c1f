/*
 * Typed wrapper over an unmanaged Cdecl function taking a command buffer, an order type, an int
 * and a pointer to VkCoarseSampleOrderCustomNV, with void return.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetCoarseSampleOrderNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCoarseSampleOrderTypeNV, int, VkCoarseSampleOrderCustomNV*, void> handle)
{
   /// <summary>
   /// The pointed-to structs must stay fixed during the call.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCoarseSampleOrderTypeNV, int, VkCoarseSampleOrderCustomNV*, void> Invoke = handle;
   public static explicit operator VkCmdSetCoarseSampleOrderNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCoarseSampleOrderTypeNV, int, VkCoarseSampleOrderCustomNV*, void>) func.Invoke);
}
