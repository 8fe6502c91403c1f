namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceSurfaceCapabilities2KHR
{
    public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceSurfaceInfo2KHR*, VkSurfaceCapabilities2KHR*, VkResult> Invoke;

    public VkGetPhysicalDeviceSurfaceCapabilities2KHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceSurfaceInfo2KHR*, VkSurfaceCapabilities2KHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetPhysicalDeviceSurfaceCapabilities2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceSurfaceInfo2KHR*, VkSurfaceCapabilities2KHR*, VkResult>)func.Invoke);
}
