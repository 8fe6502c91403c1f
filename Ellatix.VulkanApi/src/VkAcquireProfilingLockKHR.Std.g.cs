namespace Ellatix.VulkanApi;

public readonly unsafe struct VkAcquireProfilingLockKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkAcquireProfilingLockInfoKHR*, VkResult> Invoke;

    public VkAcquireProfilingLockKHR(delegate* unmanaged[Cdecl]<VkDevice, VkAcquireProfilingLockInfoKHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkAcquireProfilingLockKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkAcquireProfilingLockInfoKHR*, VkResult>)func.Invoke);
}
