namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreateDeferredOperationKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkAllocationCallbacks*, VkDeferredOperationKHR*, VkResult> Invoke;

    public VkCreateDeferredOperationKHR(delegate* unmanaged[Cdecl]<VkDevice, VkAllocationCallbacks*, VkDeferredOperationKHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkCreateDeferredOperationKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkAllocationCallbacks*, VkDeferredOperationKHR*, VkResult>)func.Invoke);
}
