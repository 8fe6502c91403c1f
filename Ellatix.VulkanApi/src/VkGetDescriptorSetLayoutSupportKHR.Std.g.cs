namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetDescriptorSetLayoutSupportKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetLayoutCreateInfo*, VkDescriptorSetLayoutSupport*, void> Invoke;

    public VkGetDescriptorSetLayoutSupportKHR(delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetLayoutCreateInfo*, VkDescriptorSetLayoutSupport*, void> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetDescriptorSetLayoutSupportKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetLayoutCreateInfo*, VkDescriptorSetLayoutSupport*, void>)func.Invoke);
}
