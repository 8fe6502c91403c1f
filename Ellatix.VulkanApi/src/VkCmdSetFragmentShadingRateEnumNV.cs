namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkCmdSetFragmentShadingRateEnumNV(
///     VkCommandBuffer                             commandBuffer,
///     VkFragmentShadingRateNV                     shadingRate,
///     const VkFragmentShadingRateCombinerOpKHR combinerOps[2])
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCmdSetFragmentShadingRateEnumNV.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCmdSetFragmentShadingRateEnumNV(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkFragmentShadingRateNV, VkFragmentShadingRateCombinerOpKHR*, void> handle
)
{
    /// <summary>
    /// The combiner pointer stands in for a fixed C array of two elements. It must address two
    /// readable entries, because the native side reads both.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkFragmentShadingRateNV, VkFragmentShadingRateCombinerOpKHR*, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address with no check. A null address faults on invocation.
    /// </summary>
    public static unsafe explicit operator VkCmdSetFragmentShadingRateEnumNV(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkFragmentShadingRateNV, VkFragmentShadingRateCombinerOpKHR*, void>)func.Invoke);
    }
}
