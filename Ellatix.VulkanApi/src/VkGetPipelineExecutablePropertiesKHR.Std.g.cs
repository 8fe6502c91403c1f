namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPipelineExecutablePropertiesKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkPipelineInfoKHR*, int*, VkPipelineExecutablePropertiesKHR*, VkResult> Invoke;

    public VkGetPipelineExecutablePropertiesKHR(delegate* unmanaged[Cdecl]<VkDevice, VkPipelineInfoKHR*, int*, VkPipelineExecutablePropertiesKHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetPipelineExecutablePropertiesKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineInfoKHR*, int*, VkPipelineExecutablePropertiesKHR*, VkResult>)func.Invoke);
}
