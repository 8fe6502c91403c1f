namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetFenceFdKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkFenceGetFdInfoKHR*, int*, VkResult> Invoke;

    public VkGetFenceFdKHR(delegate* unmanaged[Cdecl]<VkDevice, VkFenceGetFdInfoKHR*, int*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetFenceFdKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkFenceGetFdInfoKHR*, int*, VkResult>)func.Invoke);
}
