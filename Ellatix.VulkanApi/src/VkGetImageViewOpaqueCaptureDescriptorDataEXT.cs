namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// VkResult vkGetImageViewOpaqueCaptureDescriptorDataEXT(
///     VkDevice                                    device,
///     const VkImageViewCaptureDescriptorDataInfoEXT* pInfo,
///     void*                                       pData)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkGetImageViewOpaqueCaptureDescriptorDataEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkGetImageViewOpaqueCaptureDescriptorDataEXT(
    delegate* unmanaged[Cdecl]<VkDevice, VkImageViewCaptureDescriptorDataInfoEXT*, void*, VkResult> handle
)
{
    /// <summary>
    /// Returns the VkResult from the driver unchanged. The void pointer must reference writable
    /// memory large enough for the opaque data.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkImageViewCaptureDescriptorDataInfoEXT*, void*, VkResult> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked. The type arguments must stay in step with the native
    /// prototype.
    /// </summary>
    public static unsafe explicit operator VkGetImageViewOpaqueCaptureDescriptorDataEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkImageViewCaptureDescriptorDataInfoEXT*, void*, VkResult>)func.Invoke);
    }
}
