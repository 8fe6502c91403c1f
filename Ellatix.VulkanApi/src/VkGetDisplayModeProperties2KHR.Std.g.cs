namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetDisplayModeProperties2KHR
{
    public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkDisplayKHR, int*, VkDisplayModeProperties2KHR*, VkResult> Invoke;

    public VkGetDisplayModeProperties2KHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkDisplayKHR, int*, VkDisplayModeProperties2KHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetDisplayModeProperties2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkDisplayKHR, int*, VkDisplayModeProperties2KHR*, VkResult>)func.Invoke);
}
