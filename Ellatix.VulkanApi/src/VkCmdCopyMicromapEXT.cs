namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdCopyMicromapEXT(
///     VkCommandBuffer                             commandBuffer,
///     const VkCopyMicromapInfoEXT*            pInfo)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdCopyMicromapEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdCopyMicromapEXT(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyMicromapInfoEXT*, void> handle
)
{
    /// <summary>
    /// Records a device-side copy. The info pointer must be valid only during the call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyMicromapInfoEXT*, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address without validation. A null address faults when Invoke is called.
    /// </summary>
    public static unsafe explicit operator VkCmdCopyMicromapEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyMicromapInfoEXT*, void>)func.Invoke);
    }
}
