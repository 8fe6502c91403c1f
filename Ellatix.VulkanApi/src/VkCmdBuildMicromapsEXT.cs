namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdBuildMicromapsEXT(
///     VkCommandBuffer                             commandBuffer,
///     uint32_t                                    infoCount,
///     const VkMicromapBuildInfoEXT*         pInfos)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdBuildMicromapsEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdBuildMicromapsEXT(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkMicromapBuildInfoEXT*, void> handle
)
{
    /// <summary>
    /// The int count must not exceed the number of build-info entries that the pointer addresses.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkMicromapBuildInfoEXT*, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address with no check. A wrong signature corrupts the recorded command.
    /// </summary>
    public static unsafe explicit operator VkCmdBuildMicromapsEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkMicromapBuildInfoEXT*, void>)func.Invoke);
    }
}
