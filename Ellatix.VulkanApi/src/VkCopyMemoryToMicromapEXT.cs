namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// VkResult vkCopyMemoryToMicromapEXT(
///     VkDevice                                    device,
///     VkDeferredOperationKHR                      deferredOperation,
///     const VkCopyMemoryToMicromapInfoEXT* pInfo)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCopyMemoryToMicromapEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCopyMemoryToMicromapEXT(
    delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkCopyMemoryToMicromapInfoEXT*, VkResult> handle
)
{
    /// <summary>
    /// Host-side copy from memory into a micromap. The result comes back only through VkResult.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkCopyMemoryToMicromapInfoEXT*, VkResult> Invoke = handle;

    /// <summary>
    /// Reinterprets the address with no check, so failures surface at invocation.
    /// </summary>
    public static unsafe explicit operator VkCopyMemoryToMicromapEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkCopyMemoryToMicromapInfoEXT*, VkResult>)func.Invoke);
    }
}
