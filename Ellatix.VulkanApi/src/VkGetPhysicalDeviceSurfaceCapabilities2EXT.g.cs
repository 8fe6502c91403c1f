using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkGetPhysicalDeviceSurfaceCapabilities2EXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkGetPhysicalDeviceSurfaceCapabilities2EXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkSurfaceKHR, VkSurfaceCapabilities2EXT*, VkResult> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkGetPhysicalDeviceSurfaceCapabilities2EXT"/> struct.
    /// </summary>
    public unsafe VkGetPhysicalDeviceSurfaceCapabilities2EXT(delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkSurfaceKHR, VkSurfaceCapabilities2EXT*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkGetPhysicalDeviceSurfaceCapabilities2EXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkSurfaceKHR, VkSurfaceCapabilities2EXT*, VkResult>) func.Invoke);
}
