/*
 * Typed Cdecl function pointer for setting sample locations on a command buffer. Unlike the
 * performance commands, the native call returns nothing.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetSampleLocationsEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSampleLocationsInfoEXT*, void> handle)
{
   /// <summary>
   /// The info pointer must stay valid, for example pinned, until the call returns.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSampleLocationsInfoEXT*, void> Invoke = handle;
   public static explicit operator VkCmdSetSampleLocationsEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSampleLocationsInfoEXT*, void>) func.Invoke);
}
