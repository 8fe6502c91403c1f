using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkSetDebugUtilsObjectNameEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkSetDebugUtilsObjectNameEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkDebugUtilsObjectNameInfoEXT*, VkResult> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkSetDebugUtilsObjectNameEXT"/> struct.
    /// </summary>
    public unsafe VkSetDebugUtilsObjectNameEXT(delegate* unmanaged[Cdecl] <VkDevice, VkDebugUtilsObjectNameInfoEXT*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkSetDebugUtilsObjectNameEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, VkDebugUtilsObjectNameInfoEXT*, VkResult>) func.Invoke);
}
