namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreateSamplerYcbcrConversionKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkSamplerYCbCrConversionCreateInfo*, VkAllocationCallbacks*, VkSamplerYCbCrConversion*, VkResult> Invoke;

    public VkCreateSamplerYcbcrConversionKHR(delegate* unmanaged[Cdecl]<VkDevice, VkSamplerYCbCrConversionCreateInfo*, VkAllocationCallbacks*, VkSamplerYCbCrConversion*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkCreateSamplerYcbcrConversionKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSamplerYCbCrConversionCreateInfo*, VkAllocationCallbacks*, VkSamplerYCbCrConversion*, VkResult>)func.Invoke);
}
