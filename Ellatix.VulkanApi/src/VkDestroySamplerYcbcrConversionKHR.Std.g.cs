namespace Ellatix.VulkanApi;

public readonly unsafe struct VkDestroySamplerYcbcrConversionKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkSamplerYCbCrConversion, VkAllocationCallbacks*, void> Invoke;

    public VkDestroySamplerYcbcrConversionKHR(delegate* unmanaged[Cdecl]<VkDevice, VkSamplerYCbCrConversion, VkAllocationCallbacks*, void> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkDestroySamplerYcbcrConversionKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSamplerYCbCrConversion, VkAllocationCallbacks*, void>)func.Invoke);
}
