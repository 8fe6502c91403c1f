namespace Ellatix.VulkanApi;

public readonly unsafe struct VkEnumeratePhysicalDeviceQueueFamilyPerformanceQueryCountersKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, int*, VkPerformanceCounterKHR*, VkPerformanceCounterDescriptionKHR*, VkResult> Invoke;

    public VkEnumeratePhysicalDeviceQueueFamilyPerformanceQueryCountersKHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, int*, VkPerformanceCounterKHR*, VkPerformanceCounterDescriptionKHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkEnumeratePhysicalDeviceQueueFamilyPerformanceQueryCountersKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, int*, VkPerformanceCounterKHR*, VkPerformanceCounterDescriptionKHR*, VkResult>)func.Invoke);
}
