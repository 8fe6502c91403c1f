namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetDeferredOperationResultKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkResult> Invoke;

    public VkGetDeferredOperationResultKHR(delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetDeferredOperationResultKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkResult>)func.Invoke);
}
