using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkGetDeviceCombinedImageSamplerIndexNVX.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkGetDeviceCombinedImageSamplerIndexNVX
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, nint, nint, nint> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkGetDeviceCombinedImageSamplerIndexNVX"/> struct.
    /// </summary>
    public unsafe VkGetDeviceCombinedImageSamplerIndexNVX(delegate* unmanaged[Cdecl] <VkDevice, nint, nint, nint> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkGetDeviceCombinedImageSamplerIndexNVX(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, nint, nint, nint>) func.Invoke);
}
