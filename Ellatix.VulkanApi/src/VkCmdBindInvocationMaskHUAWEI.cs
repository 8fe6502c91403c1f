namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdBindInvocationMaskHUAWEI(
///     VkCommandBuffer                             commandBuffer,
///     VkImageView                                 imageView,
///     VkImageLayout                               imageLayout)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdBindInvocationMaskHUAWEI.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdBindInvocationMaskHUAWEI(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImageView, VkImageLayout, void> handle
)
{
    /// <summary>
    /// All three arguments are passed by value, so nothing outlives the call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImageView, VkImageLayout, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address with no check. A mismatched signature misplaces the image layout
    /// argument.
    /// </summary>
    public static unsafe explicit operator VkCmdBindInvocationMaskHUAWEI(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImageView, VkImageLayout, void>)func.Invoke);
    }
}
