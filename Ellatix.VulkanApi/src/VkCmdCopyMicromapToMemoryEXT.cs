namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdCopyMicromapToMemoryEXT(
///     VkCommandBuffer                             commandBuffer,
///     const VkCopyMicromapToMemoryInfoEXT* pInfo)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdCopyMicromapToMemoryEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdCopyMicromapToMemoryEXT(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyMicromapToMemoryInfoEXT*, void> handle
)
{
    /// <summary>
    /// Records a device-side copy to memory. Nothing is returned, so errors are not reported here.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyMicromapToMemoryInfoEXT*, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked, so a mismatched prototype passes silently.
    /// </summary>
    public static unsafe explicit operator VkCmdCopyMicromapToMemoryEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyMicromapToMemoryInfoEXT*, void>)func.Invoke);
    }
}
