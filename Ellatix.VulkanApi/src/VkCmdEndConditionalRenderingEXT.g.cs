using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCmdEndConditionalRenderingEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCmdEndConditionalRenderingEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCmdEndConditionalRenderingEXT"/> struct.
    /// </summary>
    public unsafe VkCmdEndConditionalRenderingEXT(delegate* unmanaged[Cdecl] <VkCommandBuffer, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCmdEndConditionalRenderingEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkCommandBuffer, void>) func.Invoke);
}
