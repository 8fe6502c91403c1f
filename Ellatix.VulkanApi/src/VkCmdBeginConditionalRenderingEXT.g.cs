using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCmdBeginConditionalRenderingEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCmdBeginConditionalRenderingEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, VkConditionalRenderingBeginInfoEXT*, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCmdBeginConditionalRenderingEXT"/> struct.
    /// </summary>
    public unsafe VkCmdBeginConditionalRenderingEXT(delegate* unmanaged[Cdecl] <VkCommandBuffer, VkConditionalRenderingBeginInfoEXT*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCmdBeginConditionalRenderingEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkCommandBuffer, VkConditionalRenderingBeginInfoEXT*, void>) func.Invoke);
}
