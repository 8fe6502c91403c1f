namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdSetDepthBiasEnableEXT(
///     VkCommandBuffer                             commandBuffer,
///     VkBool32                                    depthBiasEnable)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdSetDepthBiasEnableEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdSetDepthBiasEnableEXT(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> handle
)
{
    /// <summary>
    /// The flag is passed as Bool32 by value. Its width must match the native 32-bit boolean.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address with no check, so nothing is verified here.
    /// </summary>
    public static unsafe explicit operator VkCmdSetDepthBiasEnableEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void>)func.Invoke);
    }
}
