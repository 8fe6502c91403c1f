/*
 * Typed Cdecl function pointer for writing an int marker into a buffer at a ByteSize64 offset
 * after the given pipeline stages. It uses VkPipelineStageFlags2.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdWriteBufferMarker2AMD(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineStageFlags2, VkBuffer, ByteSize64, int, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineStageFlags2, VkBuffer, ByteSize64, int, void> Invoke = handle;
   /// <summary>
   /// Converting a pointer that was looked up for the older marker command would mismatch the
   /// stage-flag argument type, and no error would be raised.
   /// </summary>
   public static explicit operator VkCmdWriteBufferMarker2AMD(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineStageFlags2, VkBuffer, ByteSize64, int, void>) func.Invoke);
}
