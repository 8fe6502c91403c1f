/*
 * Holds a Cdecl function pointer that submits an int-counted array of sparse bind infos to a
 * queue. It takes a fence argument and returns a VkResult.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkQueueBindSparse(delegate* unmanaged[Cdecl]<VkQueue, int, VkBindSparseInfo*, VkFence, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkQueue, int, VkBindSparseInfo*, VkFence, VkResult> Invoke = handle;
   public static explicit operator VkQueueBindSparse(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkQueue, int, VkBindSparseInfo*, VkFence, VkResult>) func.Invoke);
}
