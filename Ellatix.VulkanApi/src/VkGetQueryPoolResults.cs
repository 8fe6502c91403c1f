/*
 * Holds a Cdecl function pointer that copies query results from a pool. It takes the first query
 * and query count as ints, a nuint data size, a destination pointer, a ByteSize64 stride and
 * result flags.
 */
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetQueryPoolResults(delegate* unmanaged[Cdecl]<VkDevice, VkQueryPool, int, int, nuint, void*, ByteSize64, VkQueryResultFlags, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkQueryPool, int, int, nuint, void*, ByteSize64, VkQueryResultFlags, VkResult> Invoke = handle;
   public static explicit operator VkGetQueryPoolResults(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkQueryPool, int, int, nuint, void*, ByteSize64, VkQueryResultFlags, VkResult>) func.Invoke);
}
