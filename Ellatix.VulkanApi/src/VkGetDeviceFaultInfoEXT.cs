namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// VkResult vkGetDeviceFaultInfoEXT(
///     VkDevice                                    device,
///     VkDeviceFaultCountsEXT*                     pFaultCounts,
///     VkDeviceFaultInfoEXT*                       pFaultInfo)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkGetDeviceFaultInfoEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkGetDeviceFaultInfoEXT(
    delegate* unmanaged[Cdecl]<VkDevice, VkDeviceFaultCountsEXT*, VkDeviceFaultInfoEXT*, VkResult> handle
)
{
    /// <summary>
    /// The counts pointer is read and written by the driver, and the info pointer may receive the
    /// detailed data. Inspect the returned VkResult before trusting either.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDeviceFaultCountsEXT*, VkDeviceFaultInfoEXT*, VkResult> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked, so availability must be confirmed before casting.
    /// </summary>
    public static unsafe explicit operator VkGetDeviceFaultInfoEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceFaultCountsEXT*, VkDeviceFaultInfoEXT*, VkResult>)func.Invoke);
    }
}
