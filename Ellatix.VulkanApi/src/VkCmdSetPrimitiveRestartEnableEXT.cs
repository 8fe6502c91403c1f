namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdSetPrimitiveRestartEnableEXT(
///     VkCommandBuffer                             commandBuffer,
///     VkBool32                                    primitiveRestartEnable)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdSetPrimitiveRestartEnableEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdSetPrimitiveRestartEnableEXT(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> handle
)
{
    /// <summary>
    /// Bool32 goes by value and must stay 32 bits wide to match VkBool32.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address without validation, so a missing function shows up only at the
    /// call.
    /// </summary>
    public static unsafe explicit operator VkCmdSetPrimitiveRestartEnableEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void>)func.Invoke);
    }
}
