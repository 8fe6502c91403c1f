using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCmdDrawIndexedIndirectCountAMD.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCmdDrawIndexedIndirectCountAMD
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, int, int, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCmdDrawIndexedIndirectCountAMD"/> struct.
    /// </summary>
    public unsafe VkCmdDrawIndexedIndirectCountAMD(delegate* unmanaged[Cdecl] <VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, int, int, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCmdDrawIndexedIndirectCountAMD(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, int, int, void>) func.Invoke);
}
