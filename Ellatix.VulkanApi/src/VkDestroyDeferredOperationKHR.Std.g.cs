namespace Ellatix.VulkanApi;

public readonly unsafe struct VkDestroyDeferredOperationKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkAllocationCallbacks*, void> Invoke;

    public VkDestroyDeferredOperationKHR(delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkAllocationCallbacks*, void> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkDestroyDeferredOperationKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkAllocationCallbacks*, void>)func.Invoke);
}
