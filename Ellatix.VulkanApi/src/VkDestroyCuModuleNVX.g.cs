using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkDestroyCuModuleNVX.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkDestroyCuModuleNVX
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkCuModuleNVX, VkAllocationCallbacks*, void> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkDestroyCuModuleNVX"/> struct.
    /// </summary>
    public unsafe VkDestroyCuModuleNVX(delegate* unmanaged[Cdecl] <VkDevice, VkCuModuleNVX, VkAllocationCallbacks*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkDestroyCuModuleNVX(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, VkCuModuleNVX, VkAllocationCallbacks*, void>) func.Invoke);
}
