using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCmdBindTransformFeedbackBuffersEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCmdBindTransformFeedbackBuffersEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, ByteSize64*, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCmdBindTransformFeedbackBuffersEXT"/> struct.
    /// </summary>
    public unsafe VkCmdBindTransformFeedbackBuffersEXT(delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, ByteSize64*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCmdBindTransformFeedbackBuffersEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, ByteSize64*, void>) func.Invoke);
}
