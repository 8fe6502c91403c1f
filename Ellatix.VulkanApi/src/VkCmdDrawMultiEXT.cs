namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdDrawMultiEXT(
///     VkCommandBuffer                             commandBuffer,
///     uint32_t                                    drawCount,
///     const VkMultiDrawInfoEXT*                   pVertexInfo,
///     uint32_t                                    instanceCount,
///     uint32_t                                    firstInstance,
///     uint32_t                                    stride)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdDrawMultiEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdDrawMultiEXT(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkMultiDrawInfoEXT*, int, int, int, void> handle
)
{
    /// <summary>
    /// The stride is in bytes between draw entries. For example, a stride of 8 with 3 draws reads
    /// 24 bytes from the info pointer, so the stride must match how the entries are laid out.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkMultiDrawInfoEXT*, int, int, int, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address with no check. The six type arguments must follow the native
    /// parameter order.
    /// </summary>
    public static unsafe explicit operator VkCmdDrawMultiEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkMultiDrawInfoEXT*, int, int, int, void>)func.Invoke);
    }
}
