namespace Ellatix.VulkanApi;

public readonly unsafe struct VkWaitSemaphoresKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkSemaphoreWaitInfo*, ulong, VkResult> Invoke;

    public VkWaitSemaphoresKHR(delegate* unmanaged[Cdecl]<VkDevice, VkSemaphoreWaitInfo*, ulong, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkWaitSemaphoresKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSemaphoreWaitInfo*, ulong, VkResult>)func.Invoke);
}
