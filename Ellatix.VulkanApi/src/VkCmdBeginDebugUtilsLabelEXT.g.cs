using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCmdBeginDebugUtilsLabelEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCmdBeginDebugUtilsLabelEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, VkDebugUtilsLabelEXT*, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCmdBeginDebugUtilsLabelEXT"/> struct.
    /// </summary>
    public unsafe VkCmdBeginDebugUtilsLabelEXT(delegate* unmanaged[Cdecl] <VkCommandBuffer, VkDebugUtilsLabelEXT*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCmdBeginDebugUtilsLabelEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkCommandBuffer, VkDebugUtilsLabelEXT*, void>) func.Invoke);
}
