using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkQueueEndDebugUtilsLabelEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkQueueEndDebugUtilsLabelEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkQueue, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkQueueEndDebugUtilsLabelEXT"/> struct.
    /// </summary>
    public unsafe VkQueueEndDebugUtilsLabelEXT(delegate* unmanaged[Cdecl] <VkQueue, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkQueueEndDebugUtilsLabelEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkQueue, void>) func.Invoke);
}
