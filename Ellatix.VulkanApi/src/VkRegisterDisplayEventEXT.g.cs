using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkRegisterDisplayEventEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkRegisterDisplayEventEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkDisplayKHR, VkDisplayEventInfoEXT*, VkAllocationCallbacks*, VkFence*, VkResult> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkRegisterDisplayEventEXT"/> struct.
    /// </summary>
    public unsafe VkRegisterDisplayEventEXT(delegate* unmanaged[Cdecl] <VkDevice, VkDisplayKHR, VkDisplayEventInfoEXT*, VkAllocationCallbacks*, VkFence*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkRegisterDisplayEventEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, VkDisplayKHR, VkDisplayEventInfoEXT*, VkAllocationCallbacks*, VkFence*, VkResult>) func.Invoke);
}
