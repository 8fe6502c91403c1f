/*
 * Holds a typed Cdecl function pointer taking a queue, an int* count and an array of
 * checkpoint-data structs, returning void; the count pointer reports how many entries exist or
 * were written.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetQueueCheckpointDataNV(delegate* unmanaged[Cdecl]<VkQueue, int*, VkCheckpointDataNV*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkQueue, int*, VkCheckpointDataNV*, void> Invoke = handle;
   public static explicit operator VkGetQueueCheckpointDataNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkQueue, int*, VkCheckpointDataNV*, void>) func.Invoke);
}
