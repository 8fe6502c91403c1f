using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkGetImageViewHandleNVX.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkGetImageViewHandleNVX
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkImageViewHandleInfoNVX*, int> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkGetImageViewHandleNVX"/> struct.
    /// </summary>
    public unsafe VkGetImageViewHandleNVX(delegate* unmanaged[Cdecl] <VkDevice, VkImageViewHandleInfoNVX*, int> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkGetImageViewHandleNVX(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, VkImageViewHandleInfoNVX*, int>) func.Invoke);
}
