namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdDrawMultiIndexedEXT(
///     VkCommandBuffer                             commandBuffer,
///     uint32_t                                    drawCount,
///     const VkMultiDrawIndexedInfoEXT*            pIndexInfo,
///     uint32_t                                    instanceCount,
///     uint32_t                                    firstInstance,
///     uint32_t                                    stride,
///     const int32_t*                        pVertexOffset)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdDrawMultiIndexedEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdDrawMultiIndexedEXT(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkMultiDrawIndexedInfoEXT*, int, int, int, int*, void> handle
)
{
    /// <summary>
    /// The stride works as for non-indexed draws. The final int pointer is an optional vertex
    /// offset, and passing null is permitted, so each entry's own offset is used instead.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkMultiDrawIndexedInfoEXT*, int, int, int, int*, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked. A mismatch shifts every argument after the faulty one.
    /// </summary>
    public static unsafe explicit operator VkCmdDrawMultiIndexedEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkMultiDrawIndexedInfoEXT*, int, int, int, int*, void>)func.Invoke);
    }
}
