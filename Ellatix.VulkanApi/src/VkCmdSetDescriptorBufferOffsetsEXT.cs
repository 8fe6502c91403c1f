namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdSetDescriptorBufferOffsetsEXT(
///     VkCommandBuffer                             commandBuffer,
///     VkPipelineBindPoint                         pipelineBindPoint,
///     VkPipelineLayout                            layout,
///     uint32_t                                    firstSet,
///     uint32_t                                    setCount,
///     const uint32_t*                             pBufferIndices,
///     const VkDeviceSize*                         pOffsets)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdSetDescriptorBufferOffsetsEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdSetDescriptorBufferOffsetsEXT(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipelineLayout, int, int, int*, ByteSize64*, void> handle
)
{
    /// <summary>
    /// The two int arguments are firstSet and setCount. The two pointers must each address setCount
    /// elements: one array of 32-bit buffer indices and one of 64-bit offsets, in matching order.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipelineLayout, int, int, int*, ByteSize64*, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked. The eight type arguments must mirror the native
    /// parameters exactly, or arguments land in the wrong registers.
    /// </summary>
    public static unsafe explicit operator VkCmdSetDescriptorBufferOffsetsEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipelineLayout, int, int, int*, ByteSize64*, void>)func.Invoke);
    }
}
