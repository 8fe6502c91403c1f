using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCmdSetViewportWScalingNV.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCmdSetViewportWScalingNV
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkViewportWScalingNV*, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCmdSetViewportWScalingNV"/> struct.
    /// </summary>
    public unsafe VkCmdSetViewportWScalingNV(delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkViewportWScalingNV*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCmdSetViewportWScalingNV(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkViewportWScalingNV*, void>) func.Invoke);
}
