using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCmdBeginTransformFeedbackEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCmdBeginTransformFeedbackEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCmdBeginTransformFeedbackEXT"/> struct.
    /// </summary>
    public unsafe VkCmdBeginTransformFeedbackEXT(delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCmdBeginTransformFeedbackEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, void>) func.Invoke);
}
