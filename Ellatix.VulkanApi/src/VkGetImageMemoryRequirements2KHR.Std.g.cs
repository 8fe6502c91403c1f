namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetImageMemoryRequirements2KHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkImageMemoryRequirementsInfo2*, VkMemoryRequirements2*, void> Invoke;

    public VkGetImageMemoryRequirements2KHR(delegate* unmanaged[Cdecl]<VkDevice, VkImageMemoryRequirementsInfo2*, VkMemoryRequirements2*, void> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetImageMemoryRequirements2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkImageMemoryRequirementsInfo2*, VkMemoryRequirements2*, void>)func.Invoke);
}
