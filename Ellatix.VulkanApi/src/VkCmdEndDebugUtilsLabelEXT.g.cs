using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCmdEndDebugUtilsLabelEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCmdEndDebugUtilsLabelEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCmdEndDebugUtilsLabelEXT"/> struct.
    /// </summary>
    public unsafe VkCmdEndDebugUtilsLabelEXT(delegate* unmanaged[Cdecl] <VkCommandBuffer, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCmdEndDebugUtilsLabelEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkCommandBuffer, void>) func.Invoke);
}
