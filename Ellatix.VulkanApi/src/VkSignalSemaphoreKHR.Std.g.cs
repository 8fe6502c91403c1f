namespace Ellatix.VulkanApi;

public readonly unsafe struct VkSignalSemaphoreKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkSemaphoreSignalInfo*, VkResult> Invoke;

    public VkSignalSemaphoreKHR(delegate* unmanaged[Cdecl]<VkDevice, VkSemaphoreSignalInfo*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkSignalSemaphoreKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSemaphoreSignalInfo*, VkResult>)func.Invoke);
}
