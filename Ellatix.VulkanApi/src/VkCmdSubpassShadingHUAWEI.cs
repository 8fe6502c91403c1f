namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdSubpassShadingHUAWEI(
///     VkCommandBuffer                             commandBuffer)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdSubpassShadingHUAWEI.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdSubpassShadingHUAWEI(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, void> handle
)
{
    /// <summary>
    /// Takes only the command buffer and records into it. Nothing is returned to signal an error.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked, and that cannot be detected until invocation.
    /// </summary>
    public static unsafe explicit operator VkCmdSubpassShadingHUAWEI(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, void>)func.Invoke);
    }
}
