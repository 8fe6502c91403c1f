namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// VkResult vkGetSamplerOpaqueCaptureDescriptorDataEXT(
///     VkDevice                                    device,
///     const VkSamplerCaptureDescriptorDataInfoEXT* pInfo,
///     void*                                       pData)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkGetSamplerOpaqueCaptureDescriptorDataEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkGetSamplerOpaqueCaptureDescriptorDataEXT(
    delegate* unmanaged[Cdecl]<VkDevice, VkSamplerCaptureDescriptorDataInfoEXT*, void*, VkResult> handle
)
{
    /// <summary>
    /// The driver writes opaque bytes through the void pointer. Check the returned VkResult before
    /// using them.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkSamplerCaptureDescriptorDataInfoEXT*, void*, VkResult> Invoke = handle;

    /// <summary>
    /// Reinterprets the address with no validation. A null address is not rejected here.
    /// </summary>
    public static unsafe explicit operator VkGetSamplerOpaqueCaptureDescriptorDataEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkSamplerCaptureDescriptorDataInfoEXT*, void*, VkResult>)func.Invoke);
    }
}
