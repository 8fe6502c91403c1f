namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkGetDescriptorEXT(
///     VkDevice                                    device,
///     const VkDescriptorGetInfoEXT*               pDescriptorInfo,
///     size_t                                      dataSize,
///     void*                                       pDescriptor)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkGetDescriptorEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkGetDescriptorEXT(
    delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorGetInfoEXT*, nuint, void*, void> handle
)
{
    /// <summary>
    /// The nuint carries size_t, so it tracks pointer width. The destination buffer must hold at
    /// least that many bytes, because the native side writes into it.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorGetInfoEXT*, nuint, void*, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address with no validation, so callers must have confirmed the function was
    /// loaded.
    /// </summary>
    public static unsafe explicit operator VkGetDescriptorEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorGetInfoEXT*, nuint, void*, void>)func.Invoke);
    }
}
