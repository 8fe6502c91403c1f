using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <summary>
/// The int is the event count. Both the event array and the dependency array are read for that many
/// elements.
/// </summary>
public readonly struct VkCmdWaitEvents2KHR
{
    /// <summary>
    /// Wait for one or more events and insert a set of memory barriers
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkEvent*, VkDependencyInfo*, void> Invoke;

    public unsafe VkCmdWaitEvents2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkEvent*, VkDependencyInfo*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// No check that the loaded function matches. A wrong address corrupts the call stack.
    /// </summary>
    public static unsafe explicit operator VkCmdWaitEvents2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkEvent*, VkDependencyInfo*, void>)func.Invoke);
}
