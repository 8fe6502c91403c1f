/*
 * Holds a Cdecl function pointer that submits an int-counted array of VkSubmitInfo to a queue,
 * with a fence argument, and returns a VkResult.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkQueueSubmit(delegate* unmanaged[Cdecl]<VkQueue, int, VkSubmitInfo*, VkFence, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkQueue, int, VkSubmitInfo*, VkFence, VkResult> Invoke = handle;
   public static explicit operator VkQueueSubmit(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkQueue, int, VkSubmitInfo*, VkFence, VkResult>) func.Invoke);
}
