namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkQueueNotifyOutOfBandNV(
///     VkQueue                                     queue)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkQueueNotifyOutOfBandNV.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkQueueNotifyOutOfBandLegacyNV(
    delegate* unmanaged[Cdecl]<VkQueue, int, void> handle
)
{
    /// <summary>
    /// Called with the queue and one 32-bit integer under the C calling convention. The native
    /// function must take exactly these arguments, because nothing checks them at run time.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkQueue, int, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the loaded address without any check. A null address gives a null pointer that
    /// fails only when it is invoked.
    /// </summary>
    public static unsafe explicit operator VkQueueNotifyOutOfBandLegacyNV(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkQueue, int, void>)func.Invoke);
    }
}
