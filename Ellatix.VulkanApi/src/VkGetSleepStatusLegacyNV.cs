namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// VkResult vkGetSleepStatusNV(
///     VkDevice                                    device,
///     VkBool32*                                   pIsSleeping)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkGetSleepStatusNV.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkGetSleepStatusLegacyNV(
    delegate* unmanaged[Cdecl]<VkDevice, Bool32*, void> handle
)
{
    /// <summary>
    /// The Bool32 pointer must point to writable memory that stays pinned or on the stack for the
    /// whole call. Any mismatch with the native signature goes undetected.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, Bool32*, void> Invoke = handle;

    /// <summary>
    /// Performs no validation. If the device did not expose the function, the null pointer faults
    /// on the first call.
    /// </summary>
    public static unsafe explicit operator VkGetSleepStatusLegacyNV(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, Bool32*, void>)func.Invoke);
    }
}
