using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCmdBeginQueryIndexedEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCmdBeginQueryIndexedEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, VkQueryPool, int, VkQueryControlFlags, int, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCmdBeginQueryIndexedEXT"/> struct.
    /// </summary>
    public unsafe VkCmdBeginQueryIndexedEXT(delegate* unmanaged[Cdecl] <VkCommandBuffer, VkQueryPool, int, VkQueryControlFlags, int, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCmdBeginQueryIndexedEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkCommandBuffer, VkQueryPool, int, VkQueryControlFlags, int, void>) func.Invoke);
}
