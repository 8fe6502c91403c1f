namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetFragmentShadingRateKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkExtent2D*, VkFragmentShadingRateCombinerOpKHR*, void> Invoke;

    public VkCmdSetFragmentShadingRateKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkExtent2D*, VkFragmentShadingRateCombinerOpKHR*, void> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkCmdSetFragmentShadingRateKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkExtent2D*, VkFragmentShadingRateCombinerOpKHR*, void>)func.Invoke);
}
