using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCmdSetDiscardRectangleModeEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCmdSetDiscardRectangleModeEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, VkDiscardRectangleModeEXT, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCmdSetDiscardRectangleModeEXT"/> struct.
    /// </summary>
    public unsafe VkCmdSetDiscardRectangleModeEXT(delegate* unmanaged[Cdecl] <VkCommandBuffer, VkDiscardRectangleModeEXT, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCmdSetDiscardRectangleModeEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkCommandBuffer, VkDiscardRectangleModeEXT, void>) func.Invoke);
}
