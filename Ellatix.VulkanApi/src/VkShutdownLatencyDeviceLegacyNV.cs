namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkShutdownLatencyDeviceNV(
///     VkDevice                                    device)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkShutdownLatencyDeviceNV.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkShutdownLatencyDeviceLegacyNV(
    delegate* unmanaged[Cdecl]<VkDevice, void> handle
)
{
    /// <summary>
    /// Takes only the device handle. The struct copies by value, so copies share the same native
    /// entry point.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, void> Invoke = handle;

    /// <summary>
    /// Casting an address that was loaded for another device or function produces undefined
    /// behaviour when it is called.
    /// </summary>
    public static unsafe explicit operator VkShutdownLatencyDeviceLegacyNV(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, void>)func.Invoke);
    }
}
