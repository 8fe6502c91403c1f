namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceSurfaceFormats2KHR
{
    public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceSurfaceInfo2KHR*, int*, VkSurfaceFormat2KHR*, VkResult> Invoke;

    public VkGetPhysicalDeviceSurfaceFormats2KHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceSurfaceInfo2KHR*, int*, VkSurfaceFormat2KHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetPhysicalDeviceSurfaceFormats2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceSurfaceInfo2KHR*, int*, VkSurfaceFormat2KHR*, VkResult>)func.Invoke);
}
