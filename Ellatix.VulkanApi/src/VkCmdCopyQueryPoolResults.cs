/*
 * Wraps an unmanaged Cdecl function pointer that takes a command buffer and a VkQueryPool. It also
 * takes two ints for the first query and the query count, a destination VkBuffer, ByteSize64
 * offset and stride, and VkQueryResultFlags.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdCopyQueryPoolResults
{
    /// <summary>
    /// Both ByteSize64 arguments share a type, so swapping offset and stride still compiles and
    /// passes the wrong values.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkQueryPool, int, int, VkBuffer, ByteSize64, ByteSize64, VkQueryResultFlags, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCmdCopyQueryPoolResults(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkQueryPool, int, int, VkBuffer, ByteSize64, ByteSize64, VkQueryResultFlags, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCmdCopyQueryPoolResults(PfnVkVoidFunction func)
    {
        return new VkCmdCopyQueryPoolResults((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkQueryPool, int, int, VkBuffer, ByteSize64, ByteSize64, VkQueryResultFlags, void>)func.Invoke);
    }
}
