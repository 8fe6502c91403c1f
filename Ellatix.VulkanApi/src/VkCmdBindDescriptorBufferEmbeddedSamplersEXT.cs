namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdBindDescriptorBufferEmbeddedSamplersEXT(
///     VkCommandBuffer                             commandBuffer,
///     VkPipelineBindPoint                         pipelineBindPoint,
///     VkPipelineLayout                            layout,
///     uint32_t                                    set)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdBindDescriptorBufferEmbeddedSamplersEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdBindDescriptorBufferEmbeddedSamplersEXT(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipelineLayout, int, void> handle
)
{
    /// <summary>
    /// The last int is the set index, reinterpreted as uint32_t. The layout handle is passed by
    /// value.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipelineLayout, int, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address without validation. A failure shows up only when the pointer is
    /// invoked.
    /// </summary>
    public static unsafe explicit operator VkCmdBindDescriptorBufferEmbeddedSamplersEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipelineLayout, int, void>)func.Invoke);
    }
}
