using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkQueueInsertDebugUtilsLabelEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkQueueInsertDebugUtilsLabelEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkQueue, VkDebugUtilsLabelEXT*, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkQueueInsertDebugUtilsLabelEXT"/> struct.
    /// </summary>
    public unsafe VkQueueInsertDebugUtilsLabelEXT(delegate* unmanaged[Cdecl] <VkQueue, VkDebugUtilsLabelEXT*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkQueueInsertDebugUtilsLabelEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkQueue, VkDebugUtilsLabelEXT*, void>) func.Invoke);
}
