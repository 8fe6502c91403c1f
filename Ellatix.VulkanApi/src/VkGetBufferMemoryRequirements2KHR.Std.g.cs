namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetBufferMemoryRequirements2KHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkBufferMemoryRequirementsInfo2*, VkMemoryRequirements2*, void> Invoke;

    public VkGetBufferMemoryRequirements2KHR(delegate* unmanaged[Cdecl]<VkDevice, VkBufferMemoryRequirementsInfo2*, VkMemoryRequirements2*, void> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetBufferMemoryRequirements2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkBufferMemoryRequirementsInfo2*, VkMemoryRequirements2*, void>)func.Invoke);
}
