using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkSetHdrMetadataEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkSetHdrMetadataEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, int, VkSwapchainKHR*, VkHdrMetadataEXT*, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkSetHdrMetadataEXT"/> struct.
    /// </summary>
    public unsafe VkSetHdrMetadataEXT(delegate* unmanaged[Cdecl] <VkDevice, int, VkSwapchainKHR*, VkHdrMetadataEXT*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkSetHdrMetadataEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, int, VkSwapchainKHR*, VkHdrMetadataEXT*, void>) func.Invoke);
}
