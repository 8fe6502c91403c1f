using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCmdCuLaunchKernelNVX.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCmdCuLaunchKernelNVX
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, VkCuLaunchInfoNVX*, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCmdCuLaunchKernelNVX"/> struct.
    /// </summary>
    public unsafe VkCmdCuLaunchKernelNVX(delegate* unmanaged[Cdecl] <VkCommandBuffer, VkCuLaunchInfoNVX*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCmdCuLaunchKernelNVX(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkCommandBuffer, VkCuLaunchInfoNVX*, void>) func.Invoke);
}
