namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdSetLogicOpEXT(
///     VkCommandBuffer                             commandBuffer,
///     VkLogicOp                                   logicOp)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdSetLogicOpEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdSetLogicOpEXT(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkLogicOp, void> handle
)
{
    /// <summary>
    /// The logic op enum is passed by value. Its underlying size must match the native enum for the
    /// call to line up.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkLogicOp, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked. A null address faults when Invoke runs.
    /// </summary>
    public static unsafe explicit operator VkCmdSetLogicOpEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkLogicOp, void>)func.Invoke);
    }
}
