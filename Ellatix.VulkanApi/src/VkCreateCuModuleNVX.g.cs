using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCreateCuModuleNVX.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCreateCuModuleNVX
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkCuModuleCreateInfoNVX*, VkAllocationCallbacks*, VkCuModuleNVX*, VkResult> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCreateCuModuleNVX"/> struct.
    /// </summary>
    public unsafe VkCreateCuModuleNVX(delegate* unmanaged[Cdecl] <VkDevice, VkCuModuleCreateInfoNVX*, VkAllocationCallbacks*, VkCuModuleNVX*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCreateCuModuleNVX(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, VkCuModuleCreateInfoNVX*, VkAllocationCallbacks*, VkCuModuleNVX*, VkResult>) func.Invoke);
}
