using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkGetSwapchainCounterEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkGetSwapchainCounterEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkSwapchainKHR, VkSurfaceCounterFlagsEXT, nint*, VkResult> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkGetSwapchainCounterEXT"/> struct.
    /// </summary>
    public unsafe VkGetSwapchainCounterEXT(delegate* unmanaged[Cdecl] <VkDevice, VkSwapchainKHR, VkSurfaceCounterFlagsEXT, nint*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkGetSwapchainCounterEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, VkSwapchainKHR, VkSurfaceCounterFlagsEXT, nint*, VkResult>) func.Invoke);
}
