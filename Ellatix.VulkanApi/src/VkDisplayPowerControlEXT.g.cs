using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkDisplayPowerControlEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkDisplayPowerControlEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkDisplayKHR, VkDisplayPowerInfoEXT*, VkResult> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkDisplayPowerControlEXT"/> struct.
    /// </summary>
    public unsafe VkDisplayPowerControlEXT(delegate* unmanaged[Cdecl] <VkDevice, VkDisplayKHR, VkDisplayPowerInfoEXT*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkDisplayPowerControlEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, VkDisplayKHR, VkDisplayPowerInfoEXT*, VkResult>) func.Invoke);
}
