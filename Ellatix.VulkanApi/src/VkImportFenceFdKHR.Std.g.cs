namespace Ellatix.VulkanApi;

public readonly unsafe struct VkImportFenceFdKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkImportFenceFdInfoKHR*, VkResult> Invoke;

    public VkImportFenceFdKHR(delegate* unmanaged[Cdecl]<VkDevice, VkImportFenceFdInfoKHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkImportFenceFdKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkImportFenceFdInfoKHR*, VkResult>)func.Invoke);
}
