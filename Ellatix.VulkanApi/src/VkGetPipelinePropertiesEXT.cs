namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// VkResult vkGetPipelinePropertiesEXT(
///     VkDevice                                    device,
///     const VkPipelineInfoKHR*                  pPipelineInfo,
///     VkBaseOutStructure*                         pPipelineProperties)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkGetPipelinePropertiesEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkGetPipelinePropertiesEXT(
    delegate* unmanaged[Cdecl]<VkDevice, VkPipelineInfoKHR*, VkBaseOutStructure*, VkResult> handle
)
{
    /// <summary>
    /// The output is a base structure the driver fills in. The caller must supply a correctly typed
    /// structure and check the VkResult.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPipelineInfoKHR*, VkBaseOutStructure*, VkResult> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked, so the prototype must stay in sync by hand.
    /// </summary>
    public static unsafe explicit operator VkGetPipelinePropertiesEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineInfoKHR*, VkBaseOutStructure*, VkResult>)func.Invoke);
    }
}
