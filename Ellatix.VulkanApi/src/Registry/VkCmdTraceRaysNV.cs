/*
 * Typed Cdecl function pointer for recording a ray-tracing dispatch into a command buffer. It
 * takes buffers with byte offsets and strides, plus three int dimensions.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdTraceRaysNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, ByteSize64, VkBuffer, ByteSize64, ByteSize64, VkBuffer, ByteSize64, ByteSize64, int, int, int, void> handle)
{
   /// <summary>
   /// The order is: command buffer; a buffer with one ByteSize64; three buffers, each followed by
   /// two ByteSize64 values; then three ints. Same-typed values can be swapped without a compile
   /// error, so the order must be kept by hand.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, ByteSize64, VkBuffer, ByteSize64, ByteSize64, VkBuffer, ByteSize64, ByteSize64, int, int, int, void> Invoke = handle;
   public static explicit operator VkCmdTraceRaysNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, ByteSize64, VkBuffer, ByteSize64, ByteSize64, VkBuffer, ByteSize64, ByteSize64, int, int, int, void>) func.Invoke);
}
