namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceQueueFamilyPerformanceQueryPassesKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkQueryPoolPerformanceCreateInfoKHR*, int*, void> Invoke;

    public VkGetPhysicalDeviceQueueFamilyPerformanceQueryPassesKHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkQueryPoolPerformanceCreateInfoKHR*, int*, void> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetPhysicalDeviceQueueFamilyPerformanceQueryPassesKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkQueryPoolPerformanceCreateInfoKHR*, int*, void>)func.Invoke);
}
