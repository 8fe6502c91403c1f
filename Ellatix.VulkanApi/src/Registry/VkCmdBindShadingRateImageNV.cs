/*
 * Typed wrapper over an unmanaged Cdecl function taking a command buffer, an image view and an
 * image layout, with void return, called through Invoke.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdBindShadingRateImageNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImageView, VkImageLayout, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImageView, VkImageLayout, void> Invoke = handle;
   /// <summary>
   /// No check is made that the generic pointer has this signature.
   /// </summary>
   public static explicit operator VkCmdBindShadingRateImageNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImageView, VkImageLayout, void>) func.Invoke);
}
