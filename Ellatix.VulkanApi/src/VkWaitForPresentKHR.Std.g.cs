namespace Ellatix.VulkanApi;

public readonly unsafe struct VkWaitForPresentKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, ulong, ulong, VkResult> Invoke;

    public VkWaitForPresentKHR(delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, ulong, ulong, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkWaitForPresentKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, ulong, ulong, VkResult>)func.Invoke);
}
