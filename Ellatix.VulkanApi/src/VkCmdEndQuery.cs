using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps ending a query. The pool and index should be the same ones passed when the query began.
/// </summary>
public readonly struct VkCmdEndQuery
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkQueryPool, int, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCmdEndQuery(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkQueryPool, int, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCmdEndQuery(PfnVkVoidFunction func)
    {
        // No validation is done, so a wrong address shows up only when Invoke runs.
        return new VkCmdEndQuery((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkQueryPool, int, void>)func.Invoke);
    }
}
