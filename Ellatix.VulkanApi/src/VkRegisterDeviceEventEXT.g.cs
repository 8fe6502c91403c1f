using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkRegisterDeviceEventEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkRegisterDeviceEventEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkDeviceEventInfoEXT*, VkAllocationCallbacks*, VkFence*, VkResult> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkRegisterDeviceEventEXT"/> struct.
    /// </summary>
    public unsafe VkRegisterDeviceEventEXT(delegate* unmanaged[Cdecl] <VkDevice, VkDeviceEventInfoEXT*, VkAllocationCallbacks*, VkFence*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkRegisterDeviceEventEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, VkDeviceEventInfoEXT*, VkAllocationCallbacks*, VkFence*, VkResult>) func.Invoke);
}
