namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceDisplayProperties2KHR
{
    public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkDisplayProperties2KHR*, VkResult> Invoke;

    public VkGetPhysicalDeviceDisplayProperties2KHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkDisplayProperties2KHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetPhysicalDeviceDisplayProperties2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkDisplayProperties2KHR*, VkResult>)func.Invoke);
}
