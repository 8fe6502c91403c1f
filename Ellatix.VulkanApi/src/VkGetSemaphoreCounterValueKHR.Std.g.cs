namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetSemaphoreCounterValueKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkSemaphore, nint*, VkResult> Invoke;

    public VkGetSemaphoreCounterValueKHR(delegate* unmanaged[Cdecl]<VkDevice, VkSemaphore, nint*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetSemaphoreCounterValueKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSemaphore, nint*, VkResult>)func.Invoke);
}
