using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkGetShaderInfoAMD.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkGetShaderInfoAMD
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkPipeline, VkShaderStageFlags, VkShaderInfoTypeAMD, nuint*, void*, VkResult> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkGetShaderInfoAMD"/> struct.
    /// </summary>
    public unsafe VkGetShaderInfoAMD(delegate* unmanaged[Cdecl] <VkDevice, VkPipeline, VkShaderStageFlags, VkShaderInfoTypeAMD, nuint*, void*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkGetShaderInfoAMD(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkDevice, VkPipeline, VkShaderStageFlags, VkShaderInfoTypeAMD, nuint*, void*, VkResult>) func.Invoke);
}
