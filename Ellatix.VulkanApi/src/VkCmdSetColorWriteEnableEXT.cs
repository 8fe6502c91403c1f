namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdSetColorWriteEnableEXT(
///     VkCommandBuffer                             commandBuffer,
///     uint32_t                                    attachmentCount,
///     const VkBool32*                             pColorWriteEnables)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdSetColorWriteEnableEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdSetColorWriteEnableEXT(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, int, Bool32*, void> handle
)
{
    /// <summary>
    /// The int is the attachment count. The Bool32 pointer must address that many entries, because
    /// the native side reads each one.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, Bool32*, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked. A null address is not rejected by this operator.
    /// </summary>
    public static unsafe explicit operator VkCmdSetColorWriteEnableEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, Bool32*, void>)func.Invoke);
    }
}
