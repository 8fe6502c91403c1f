/*
 * Holds a Cdecl function pointer taking a command buffer, a VkEvent and a VkDependencyInfo
 * pointer. It is created through the explicit cast from a loaded PfnVkVoidFunction.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdSetEvent2KHR
{
    /// <summary>
    /// Set an event object to signaled state
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkDependencyInfo*, void> Invoke;

    public unsafe VkCmdSetEvent2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkDependencyInfo*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// The cast does not check the target's signature.
    /// </summary>
    public static unsafe explicit operator VkCmdSetEvent2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkDependencyInfo*, void>)func.Invoke);
}
