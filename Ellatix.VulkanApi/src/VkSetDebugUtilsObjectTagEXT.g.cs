using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkSetDebugUtilsObjectTagEXT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkSetDebugUtilsObjectTagEXT
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkDebugUtilsObjectTagInfoEXT*, VkResult> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkSetDebugUtilsObjectTagEXT"/> struct.
    /// </summary>
    public unsafe VkSetDebugUtilsObjectTagEXT(delegate* unmanaged[Cdecl] <VkDevice, VkDebugUtilsObjectTagInfoEXT*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkSetDebugUtilsObjectTagEXT(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, VkDebugUtilsObjectTagInfoEXT*, VkResult>) func.Invoke);
}
