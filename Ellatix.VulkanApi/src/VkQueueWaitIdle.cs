/*
 * Holds a Cdecl function pointer that blocks until the given queue is idle, then reports the
 * outcome as a VkResult.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkQueueWaitIdle(delegate* unmanaged[Cdecl]<VkQueue, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkQueue, VkResult> Invoke = handle;
   public static explicit operator VkQueueWaitIdle(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkQueue, VkResult>) func.Invoke);
}
