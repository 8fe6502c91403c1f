namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdSetPatchControlPointsEXT(
///     VkCommandBuffer                             commandBuffer,
///     uint32_t                                    patchControlPoints)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdSetPatchControlPointsEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdSetPatchControlPointsEXT(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, int, void> handle
)
{
    /// <summary>
    /// The control-point count is a signed int mapped to uint32_t, and it is passed by value.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address without validation. A null address is caught only when called.
    /// </summary>
    public static unsafe explicit operator VkCmdSetPatchControlPointsEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, void>)func.Invoke);
    }
}
