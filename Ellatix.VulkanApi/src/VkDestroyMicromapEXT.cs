namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkDestroyMicromapEXT(
///     VkDevice                                    device,
///     VkMicromapEXT                           micromap,
///     const VkAllocationCallbacks*                pAllocator)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkDestroyMicromapEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkDestroyMicromapEXT(
    delegate* unmanaged[Cdecl]<VkDevice, VkMicromapEXT, VkAllocationCallbacks*, void> handle
)
{
    /// <summary>
    /// The micromap handle is passed by value. The allocator pointer should match the one used to
    /// create it.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkMicromapEXT, VkAllocationCallbacks*, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked. Invoking a null pointer crashes instead of throwing.
    /// </summary>
    public static unsafe explicit operator VkDestroyMicromapEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkMicromapEXT, VkAllocationCallbacks*, void>)func.Invoke);
    }
}
