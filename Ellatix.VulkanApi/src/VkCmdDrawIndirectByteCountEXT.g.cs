using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCmdDrawIndirectByteCountEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCmdDrawIndirectByteCountEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkBuffer, ByteSize64, int, int, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCmdDrawIndirectByteCountEXT"/> struct.
    /// </summary>
    public unsafe VkCmdDrawIndirectByteCountEXT(delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkBuffer, ByteSize64, int, int, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCmdDrawIndirectByteCountEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkBuffer, ByteSize64, int, int, void>) func.Invoke);
}
