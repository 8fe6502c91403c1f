namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// VkResult vkCopyMicromapEXT(
///     VkDevice                                    device,
///     VkDeferredOperationKHR                      deferredOperation,
///     const VkCopyMicromapInfoEXT*            pInfo)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCopyMicromapEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCopyMicromapEXT(
    delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkCopyMicromapInfoEXT*, VkResult> handle
)
{
    /// <summary>
    /// Runs on the host. Check the VkResult, since a deferred operation may leave the copy
    /// incomplete.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkCopyMicromapInfoEXT*, VkResult> Invoke = handle;

    /// <summary>
    /// Reinterprets the address without validation. A null address faults only when invoked.
    /// </summary>
    public static unsafe explicit operator VkCopyMicromapEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkCopyMicromapInfoEXT*, VkResult>)func.Invoke);
    }
}
