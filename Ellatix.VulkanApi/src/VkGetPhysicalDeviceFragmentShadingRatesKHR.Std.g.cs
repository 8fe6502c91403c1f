namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceFragmentShadingRatesKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkPhysicalDeviceFragmentShadingRateKHR*, VkResult> Invoke;

    public VkGetPhysicalDeviceFragmentShadingRatesKHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkPhysicalDeviceFragmentShadingRateKHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetPhysicalDeviceFragmentShadingRatesKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkPhysicalDeviceFragmentShadingRateKHR*, VkResult>)func.Invoke);
}
