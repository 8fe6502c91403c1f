namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// VkResult vkBuildMicromapsEXT(
///     VkDevice                                    device,
///     VkDeferredOperationKHR                      deferredOperation,
///     uint32_t                                    infoCount,
///     const VkMicromapBuildInfoEXT*         pInfos)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkBuildMicromapsEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkBuildMicromapsEXT(
    delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, int, VkMicromapBuildInfoEXT*, VkResult> handle
)
{
    /// <summary>
    /// Runs on the host. The deferred-operation handle may be null for an immediate build, and the
    /// returned VkResult reports the outcome.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, int, VkMicromapBuildInfoEXT*, VkResult> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked, so a null address is detected only on call.
    /// </summary>
    public static unsafe explicit operator VkBuildMicromapsEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, int, VkMicromapBuildInfoEXT*, VkResult>)func.Invoke);
    }
}
