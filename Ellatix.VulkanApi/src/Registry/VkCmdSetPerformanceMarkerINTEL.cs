/*
 * Typed Cdecl function pointer for recording a performance marker into a command buffer. It can be
 * built from an untyped looked-up pointer, and the native call returns a VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetPerformanceMarkerINTEL(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPerformanceMarkerInfoINTEL*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPerformanceMarkerInfoINTEL*, VkResult> Invoke = handle;
   /// <summary>
   /// Reinterprets the looked-up pointer without checking its signature, so it must come from a
   /// lookup of this exact command.
   /// </summary>
   public static explicit operator VkCmdSetPerformanceMarkerINTEL(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPerformanceMarkerInfoINTEL*, VkResult>) func.Invoke);
}
