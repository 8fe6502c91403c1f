namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// VkResult vkCopyMicromapToMemoryEXT(
///     VkDevice                                    device,
///     VkDeferredOperationKHR                      deferredOperation,
///     const VkCopyMicromapToMemoryInfoEXT* pInfo)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCopyMicromapToMemoryEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCopyMicromapToMemoryEXT(
    delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkCopyMicromapToMemoryInfoEXT*, VkResult> handle
)
{
    /// <summary>
    /// Host-side copy into memory. The destination described by the info structure must be large
    /// enough, and the returned VkResult reports completion.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkCopyMicromapToMemoryInfoEXT*, VkResult> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked. Its signature must match the native prototype exactly.
    /// </summary>
    public static unsafe explicit operator VkCopyMicromapToMemoryEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkCopyMicromapToMemoryInfoEXT*, VkResult>)func.Invoke);
    }
}
