using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkReleaseDisplayEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkReleaseDisplayEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkDisplayKHR, VkResult> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkReleaseDisplayEXT"/> struct.
    /// </summary>
    public unsafe VkReleaseDisplayEXT(delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkDisplayKHR, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkReleaseDisplayEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkDisplayKHR, VkResult>) func.Invoke);
}
