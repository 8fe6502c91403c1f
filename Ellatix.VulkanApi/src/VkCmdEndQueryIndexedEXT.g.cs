using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCmdEndQueryIndexedEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCmdEndQueryIndexedEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, VkQueryPool, int, int, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCmdEndQueryIndexedEXT"/> struct.
    /// </summary>
    public unsafe VkCmdEndQueryIndexedEXT(delegate* unmanaged[Cdecl] <VkCommandBuffer, VkQueryPool, int, int, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCmdEndQueryIndexedEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkCommandBuffer, VkQueryPool, int, int, void>) func.Invoke);
}
