using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkDestroyCuFunctionNVX.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkDestroyCuFunctionNVX
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkCuFunctionNVX, VkAllocationCallbacks*, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkDestroyCuFunctionNVX"/> struct.
    /// </summary>
    public unsafe VkDestroyCuFunctionNVX(delegate* unmanaged[Cdecl] <VkDevice, VkCuFunctionNVX, VkAllocationCallbacks*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkDestroyCuFunctionNVX(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, VkCuFunctionNVX, VkAllocationCallbacks*, void>) func.Invoke);
}
