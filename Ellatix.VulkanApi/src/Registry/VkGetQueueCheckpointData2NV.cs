/*
 * Holds a typed Cdecl function pointer taking a queue, an int* count and a checkpoint-data array;
 * it returns void, so the count and the array are its only results.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetQueueCheckpointData2NV(delegate* unmanaged[Cdecl]<VkQueue, int*, VkCheckpointData2NV*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkQueue, int*, VkCheckpointData2NV*, void> Invoke = handle;
   public static explicit operator VkGetQueueCheckpointData2NV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkQueue, int*, VkCheckpointData2NV*, void>) func.Invoke);
}
