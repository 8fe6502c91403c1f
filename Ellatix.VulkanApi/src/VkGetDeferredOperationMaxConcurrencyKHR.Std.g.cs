namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetDeferredOperationMaxConcurrencyKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, int> Invoke;

    public VkGetDeferredOperationMaxConcurrencyKHR(delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, int> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetDeferredOperationMaxConcurrencyKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, int>)func.Invoke);
}
