/*
 * Holds a Cdecl function pointer taking a physical device and two pointers: a
 * VkPhysicalDeviceVideoEncodeQualityLevelInfoKHR and a VkVideoEncodeQualityLevelPropertiesKHR that
 * the call fills. It returns a VkResult.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkGetPhysicalDeviceVideoEncodeQualityLevelPropertiesKHR
{
    /// <summary>
    /// Query video encode capabilities per quality level
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceVideoEncodeQualityLevelInfoKHR*, VkVideoEncodeQualityLevelPropertiesKHR*, VkResult> Invoke;

    public unsafe VkGetPhysicalDeviceVideoEncodeQualityLevelPropertiesKHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceVideoEncodeQualityLevelInfoKHR*, VkVideoEncodeQualityLevelPropertiesKHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// The first parameter is VkPhysicalDevice, not VkDevice, so this pointer type differs from the
    /// device-level wrappers and must be cast from an address loaded accordingly.
    /// </summary>
    public static unsafe explicit operator VkGetPhysicalDeviceVideoEncodeQualityLevelPropertiesKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceVideoEncodeQualityLevelInfoKHR*, VkVideoEncodeQualityLevelPropertiesKHR*, VkResult>)func.Invoke);
}
