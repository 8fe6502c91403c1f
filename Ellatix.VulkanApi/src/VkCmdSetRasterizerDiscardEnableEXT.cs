namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdSetRasterizerDiscardEnableEXT(
///     VkCommandBuffer                             commandBuffer,
///     VkBool32                                    rasterizerDiscardEnable)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdSetRasterizerDiscardEnableEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdSetRasterizerDiscardEnableEXT(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> handle
)
{
    /// <summary>
    /// Bool32 must keep the four-byte layout of VkBool32, or the argument is passed with the wrong
    /// width.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked. A wrong or null address fails only on invocation.
    /// </summary>
    public static unsafe explicit operator VkCmdSetRasterizerDiscardEnableEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void>)func.Invoke);
    }
}
