namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetDisplayPlaneCapabilities2KHR
{
    public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkDisplayPlaneInfo2KHR*, VkDisplayPlaneCapabilities2KHR*, VkResult> Invoke;

    public VkGetDisplayPlaneCapabilities2KHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkDisplayPlaneInfo2KHR*, VkDisplayPlaneCapabilities2KHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetDisplayPlaneCapabilities2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkDisplayPlaneInfo2KHR*, VkDisplayPlaneCapabilities2KHR*, VkResult>)func.Invoke);
}
