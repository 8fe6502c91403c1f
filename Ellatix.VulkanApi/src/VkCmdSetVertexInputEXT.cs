namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdSetVertexInputEXT(
///     VkCommandBuffer                             commandBuffer,
///     uint32_t                                    vertexBindingDescriptionCount,
///     const VkVertexInputBindingDescription2EXT*  pVertexBindingDescriptions,
///     uint32_t                                    vertexAttributeDescriptionCount,
///     const VkVertexInputAttributeDescription2EXT* pVertexAttributeDescriptions)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdSetVertexInputEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdSetVertexInputEXT(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkVertexInputBindingDescription2EXT*, int, VkVertexInputAttributeDescription2EXT*, void> handle
)
{
    /// <summary>
    /// The two ints are counts, one for each array. Each array pointer must address at least its
    /// count of entries. A count of zero lets that array go unread.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkVertexInputBindingDescription2EXT*, int, VkVertexInputAttributeDescription2EXT*, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked. The five type arguments must match the native order:
    /// count, array, count, array.
    /// </summary>
    public static unsafe explicit operator VkCmdSetVertexInputEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkVertexInputBindingDescription2EXT*, int, VkVertexInputAttributeDescription2EXT*, void>)func.Invoke);
    }
}
