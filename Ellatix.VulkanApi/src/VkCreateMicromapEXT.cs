namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// VkResult vkCreateMicromapEXT(
///     VkDevice                                    device,
///     const VkMicromapCreateInfoEXT*        pCreateInfo,
///     const VkAllocationCallbacks*                pAllocator,
///     VkMicromapEXT*                          pMicromap)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkCreateMicromapEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkCreateMicromapEXT(
    delegate* unmanaged[Cdecl]<VkDevice, VkMicromapCreateInfoEXT*, VkAllocationCallbacks*, VkMicromapEXT*, VkResult> handle
)
{
    /// <summary>
    /// The driver writes the new handle through the last pointer only on success. The allocator
    /// pointer may be null.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkMicromapCreateInfoEXT*, VkAllocationCallbacks*, VkMicromapEXT*, VkResult> Invoke = handle;

    /// <summary>
    /// Reinterprets the address without validation, so callers must make sure the function exists.
    /// </summary>
    public static unsafe explicit operator VkCreateMicromapEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkMicromapCreateInfoEXT*, VkAllocationCallbacks*, VkMicromapEXT*, VkResult>)func.Invoke);
    }
}
