using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCmdEndTransformFeedbackEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCmdEndTransformFeedbackEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCmdEndTransformFeedbackEXT"/> struct.
    /// </summary>
    public unsafe VkCmdEndTransformFeedbackEXT(delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCmdEndTransformFeedbackEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, void>) func.Invoke);
}
