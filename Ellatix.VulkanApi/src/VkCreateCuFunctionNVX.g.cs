using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkCreateCuFunctionNVX.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkCreateCuFunctionNVX
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkCuFunctionCreateInfoNVX*, VkAllocationCallbacks*, VkCuFunctionNVX*, VkResult> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkCreateCuFunctionNVX"/> struct.
    /// </summary>
    public unsafe VkCreateCuFunctionNVX(delegate* unmanaged[Cdecl] <VkDevice, VkCuFunctionCreateInfoNVX*, VkAllocationCallbacks*, VkCuFunctionNVX*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkCreateCuFunctionNVX(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, VkCuFunctionCreateInfoNVX*, VkAllocationCallbacks*, VkCuFunctionNVX*, VkResult>) func.Invoke);
}
