using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkGetImageViewAddressNVX.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkGetImageViewAddressNVX
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkImageView, VkImageViewAddressPropertiesNVX*, VkResult> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkGetImageViewAddressNVX"/> struct.
    /// </summary>
    public unsafe VkGetImageViewAddressNVX(delegate* unmanaged[Cdecl] <VkDevice, VkImageView, VkImageViewAddressPropertiesNVX*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkGetImageViewAddressNVX(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, VkImageView, VkImageViewAddressPropertiesNVX*, VkResult>) func.Invoke);
}
