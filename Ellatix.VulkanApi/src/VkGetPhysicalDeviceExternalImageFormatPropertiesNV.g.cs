using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Wrapper for calling vkGetPhysicalDeviceExternalImageFormatPropertiesNV.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct VkGetPhysicalDeviceExternalImageFormatPropertiesNV
{
    /// <summary>
    /// Pointer to the device function.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkFormat, VkImageType, VkImageTiling, VkImageUsageFlags, VkImageCreateFlags, VkExternalMemoryHandleTypeFlagsNV, VkExternalImageFormatPropertiesNV*, VkResult> Invoke;
    /// <summary>
    /// Initialize a new instance of the <see cref="VkGetPhysicalDeviceExternalImageFormatPropertiesNV"/> struct.
    /// </summary>
    public unsafe VkGetPhysicalDeviceExternalImageFormatPropertiesNV(delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkFormat, VkImageType, VkImageTiling, VkImageUsageFlags, VkImageCreateFlags, VkExternalMemoryHandleTypeFlagsNV, VkExternalImageFormatPropertiesNV*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Explicitly convert the function pointer to the struct.
    /// </summary>
    public static unsafe explicit operator VkGetPhysicalDeviceExternalImageFormatPropertiesNV(PfnVkVoidFunction func) => new ((delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkFormat, VkImageType, VkImageTiling, VkImageUsageFlags, VkImageCreateFlags, VkExternalMemoryHandleTypeFlagsNV, VkExternalImageFormatPropertiesNV*, VkResult>) func.Invoke);
}
