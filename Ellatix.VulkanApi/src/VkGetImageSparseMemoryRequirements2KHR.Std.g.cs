namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetImageSparseMemoryRequirements2KHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkImageSparseMemoryRequirementsInfo2*, int*, VkSparseImageMemoryRequirements2*, void> Invoke;

    public VkGetImageSparseMemoryRequirements2KHR(delegate* unmanaged[Cdecl]<VkDevice, VkImageSparseMemoryRequirementsInfo2*, int*, VkSparseImageMemoryRequirements2*, void> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetImageSparseMemoryRequirements2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkImageSparseMemoryRequirementsInfo2*, int*, VkSparseImageMemoryRequirements2*, void>)func.Invoke);
}
