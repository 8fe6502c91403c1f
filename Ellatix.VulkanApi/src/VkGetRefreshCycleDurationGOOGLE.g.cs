using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkGetRefreshCycleDurationGOOGLE.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkGetRefreshCycleDurationGOOGLE
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkSwapchainKHR, VkRefreshCycleDurationGOOGLE*, VkResult> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkGetRefreshCycleDurationGOOGLE"/> struct.
    /// </summary>
    public unsafe VkGetRefreshCycleDurationGOOGLE(delegate* unmanaged[Cdecl] <VkDevice, VkSwapchainKHR, VkRefreshCycleDurationGOOGLE*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkGetRefreshCycleDurationGOOGLE(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, VkSwapchainKHR, VkRefreshCycleDurationGOOGLE*, VkResult>) func.Invoke);
}
