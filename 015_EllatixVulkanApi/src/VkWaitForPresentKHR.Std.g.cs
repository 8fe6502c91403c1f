namespace Ellatix.VulkanApi;

public readonly unsafe struct VkWaitForPresentKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, nint, nint, VkResult> Invoke;

    public VkWaitForPresentKHR(delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, nint, nint, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkWaitForPresentKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, nint, nint, VkResult>)func.Invoke);
}
