using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCmdSetDiscardRectangleEnableEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCmdSetDiscardRectangleEnableEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, Bool32, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCmdSetDiscardRectangleEnableEXT"/> struct.
    /// </summary>
    public unsafe VkCmdSetDiscardRectangleEnableEXT(delegate* unmanaged[Cdecl] <VkCommandBuffer, Bool32, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCmdSetDiscardRectangleEnableEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkCommandBuffer, Bool32, void>) func.Invoke);
}
