namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdBindDescriptorBuffersEXT(
///     VkCommandBuffer                             commandBuffer,
///     uint32_t                                    bufferCount,
///     const VkDescriptorBufferBindingInfoEXT*     pBindingInfos)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdBindDescriptorBuffersEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdBindDescriptorBuffersEXT(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkDescriptorBufferBindingInfoEXT*, void> handle
)
{
    /// <summary>
    /// The count is passed as a signed int. The binding-info pointer must address at least that
    /// many contiguous entries.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkDescriptorBufferBindingInfoEXT*, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked. A null address is only detected when Invoke is called.
    /// </summary>
    public static unsafe explicit operator VkCmdBindDescriptorBuffersEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkDescriptorBufferBindingInfoEXT*, void>)func.Invoke);
    }
}
