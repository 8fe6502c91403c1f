using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkGetImageViewHandle64NVX.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkGetImageViewHandle64NVX
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkImageViewHandleInfoNVX*, nint> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkGetImageViewHandle64NVX"/> struct.
    /// </summary>
    public unsafe VkGetImageViewHandle64NVX(delegate* unmanaged[Cdecl] <VkDevice, VkImageViewHandleInfoNVX*, nint> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkGetImageViewHandle64NVX(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, VkImageViewHandleInfoNVX*, nint>) func.Invoke);
}
