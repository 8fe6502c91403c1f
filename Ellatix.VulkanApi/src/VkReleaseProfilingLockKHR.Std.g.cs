namespace Ellatix.VulkanApi;

public readonly unsafe struct VkReleaseProfilingLockKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, void> Invoke;

    public VkReleaseProfilingLockKHR(delegate* unmanaged[Cdecl]<VkDevice, void> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkReleaseProfilingLockKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, void>)func.Invoke);
}
