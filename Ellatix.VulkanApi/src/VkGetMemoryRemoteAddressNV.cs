namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// VkResult vkGetMemoryRemoteAddressNV(
///     VkDevice                                    device,
///     const VkMemoryGetRemoteAddressInfoNV* pMemoryGetRemoteAddressInfo,
///     VkRemoteAddressNV*                          pAddress)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkGetMemoryRemoteAddressNV.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkGetMemoryRemoteAddressNV(
    delegate* unmanaged[Cdecl]<VkDevice, VkMemoryGetRemoteAddressInfoNV*, VkRemoteAddressNV*, VkResult> handle
)
{
    /// <summary>
    /// The driver writes the remote address through the last pointer. It is valid only when the
    /// returned VkResult reports success.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkMemoryGetRemoteAddressInfoNV*, VkRemoteAddressNV*, VkResult> Invoke = handle;

    /// <summary>
    /// Reinterprets the address without validation. A null address crashes on first use.
    /// </summary>
    public static unsafe explicit operator VkGetMemoryRemoteAddressNV(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkMemoryGetRemoteAddressInfoNV*, VkRemoteAddressNV*, VkResult>)func.Invoke);
    }
}
