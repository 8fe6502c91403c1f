namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// VkResult vkGetImageOpaqueCaptureDescriptorDataEXT(
///     VkDevice                                    device,
///     const VkImageCaptureDescriptorDataInfoEXT*  pInfo,
///     void*                                       pData)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkGetImageOpaqueCaptureDescriptorDataEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkGetImageOpaqueCaptureDescriptorDataEXT(
    delegate* unmanaged[Cdecl]<VkDevice, VkImageCaptureDescriptorDataInfoEXT*, void*, VkResult> handle
)
{
    /// <summary>
    /// Returns the native VkResult unchanged. The output buffer behind the void pointer must be
    /// large enough for the driver's data.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkImageCaptureDescriptorDataInfoEXT*, void*, VkResult> Invoke = handle;

    /// <summary>
    /// Reinterprets the address with no check, so a missing function surfaces as a null-pointer
    /// call.
    /// </summary>
    public static unsafe explicit operator VkGetImageOpaqueCaptureDescriptorDataEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkImageCaptureDescriptorDataInfoEXT*, void*, VkResult>)func.Invoke);
    }
}
