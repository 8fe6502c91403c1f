/*
 * Typed wrapper for an unmanaged Cdecl function pointer that takes a VkCommandBuffer, a
 * VkQueryPool, an int query index and VkQueryControlFlags, and returns nothing.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdBeginQuery
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkQueryPool, int, VkQueryControlFlags, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCmdBeginQuery(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkQueryPool, int, VkQueryControlFlags, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCmdBeginQuery(PfnVkVoidFunction func)
    {
        // Casting from func.Invoke performs no signature check, so a mismatched pointer gives
        // undefined behaviour when Invoke runs.
        return new VkCmdBeginQuery((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkQueryPool, int, VkQueryControlFlags, void>)func.Invoke);
    }
}
