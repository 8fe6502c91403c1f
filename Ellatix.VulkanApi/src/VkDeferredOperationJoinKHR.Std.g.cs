namespace Ellatix.VulkanApi;

public readonly unsafe struct VkDeferredOperationJoinKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkResult> Invoke;

    public VkDeferredOperationJoinKHR(delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkDeferredOperationJoinKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkResult>)func.Invoke);
}
