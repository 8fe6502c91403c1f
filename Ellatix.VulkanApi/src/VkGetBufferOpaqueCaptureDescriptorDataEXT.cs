namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// VkResult vkGetBufferOpaqueCaptureDescriptorDataEXT(
///     VkDevice                                    device,
///     const VkBufferCaptureDescriptorDataInfoEXT* pInfo,
///     void*                                       pData)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkGetBufferOpaqueCaptureDescriptorDataEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkGetBufferOpaqueCaptureDescriptorDataEXT(
    delegate* unmanaged[Cdecl]<VkDevice, VkBufferCaptureDescriptorDataInfoEXT*, void*, VkResult> handle
)
{
    /// <summary>
    /// Returns the native VkResult unchanged. The caller must check it, and must size the void
    /// pointer's buffer to what the driver writes.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkBufferCaptureDescriptorDataInfoEXT*, void*, VkResult> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked. The info pointer and data pointer must stay valid for
    /// the duration of the call.
    /// </summary>
    public static unsafe explicit operator VkGetBufferOpaqueCaptureDescriptorDataEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkBufferCaptureDescriptorDataInfoEXT*, void*, VkResult>)func.Invoke);
    }
}
