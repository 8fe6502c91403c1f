using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkGetPastPresentationTimingGOOGLE.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkGetPastPresentationTimingGOOGLE
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkSwapchainKHR, int*, VkPastPresentationTimingGOOGLE*, VkResult> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkGetPastPresentationTimingGOOGLE"/> struct.
    /// </summary>
    public unsafe VkGetPastPresentationTimingGOOGLE(delegate* unmanaged[Cdecl] <VkDevice, VkSwapchainKHR, int*, VkPastPresentationTimingGOOGLE*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkGetPastPresentationTimingGOOGLE(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, VkSwapchainKHR, int*, VkPastPresentationTimingGOOGLE*, VkResult>) func.Invoke);
}
