/*
 * Typed Cdecl function pointer for writing a performance stream marker into a command buffer. It
 * can be converted from an untyped looked-up pointer.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetPerformanceStreamMarkerINTEL(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPerformanceStreamMarkerInfoINTEL*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPerformanceStreamMarkerInfoINTEL*, VkResult> Invoke = handle;
   /// <summary>
   /// No null or signature check happens here. A null source pointer gives a struct whose Invoke
   /// crashes when called.
   /// </summary>
   public static explicit operator VkCmdSetPerformanceStreamMarkerINTEL(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPerformanceStreamMarkerInfoINTEL*, VkResult>) func.Invoke);
}
