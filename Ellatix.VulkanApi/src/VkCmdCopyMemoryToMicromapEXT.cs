namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdCopyMemoryToMicromapEXT(
///     VkCommandBuffer                             commandBuffer,
///     const VkCopyMemoryToMicromapInfoEXT* pInfo)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdCopyMemoryToMicromapEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdCopyMemoryToMicromapEXT(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyMemoryToMicromapInfoEXT*, void> handle
)
{
    /// <summary>
    /// Records a device-side copy from memory. The info pointer is read during the call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyMemoryToMicromapInfoEXT*, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address with no check. Only the call itself reveals a missing function.
    /// </summary>
    public static unsafe explicit operator VkCmdCopyMemoryToMicromapEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyMemoryToMicromapInfoEXT*, void>)func.Invoke);
    }
}
