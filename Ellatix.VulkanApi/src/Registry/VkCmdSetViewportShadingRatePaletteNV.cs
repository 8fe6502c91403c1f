/*
 * Typed Cdecl function pointer for setting per-viewport shading rate palettes on a command buffer.
 * The native call returns nothing.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetViewportShadingRatePaletteNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkShadingRatePaletteNV*, void> handle)
{
   /// <summary>
   /// Two int arguments come before the palette pointer. The palettes it addresses live in native
   /// memory that must outlive the call.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkShadingRatePaletteNV*, void> Invoke = handle;
   public static explicit operator VkCmdSetViewportShadingRatePaletteNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkShadingRatePaletteNV*, void>) func.Invoke);
}
