namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceDisplayPlaneProperties2KHR
{
    public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkDisplayPlaneProperties2KHR*, VkResult> Invoke;

    public VkGetPhysicalDeviceDisplayPlaneProperties2KHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkDisplayPlaneProperties2KHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetPhysicalDeviceDisplayPlaneProperties2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkDisplayPlaneProperties2KHR*, VkResult>)func.Invoke);
}
