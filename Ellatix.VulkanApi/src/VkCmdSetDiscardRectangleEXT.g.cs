using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCmdSetDiscardRectangleEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCmdSetDiscardRectangleEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkRect2D*, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCmdSetDiscardRectangleEXT"/> struct.
    /// </summary>
    public unsafe VkCmdSetDiscardRectangleEXT(delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkRect2D*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCmdSetDiscardRectangleEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkRect2D*, void>) func.Invoke);
}
