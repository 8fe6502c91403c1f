using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps resetting queries. The two ints are the first query and the count, so the range must lie
/// within the pool.
/// </summary>
public readonly struct VkCmdResetQueryPool
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkQueryPool, int, int, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCmdResetQueryPool(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkQueryPool, int, int, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCmdResetQueryPool(PfnVkVoidFunction func)
    {
        // The cast trusts the loaded address, so the argument order must match the native
        // function.
        return new VkCmdResetQueryPool((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkQueryPool, int, int, void>)func.Invoke);
    }
}
