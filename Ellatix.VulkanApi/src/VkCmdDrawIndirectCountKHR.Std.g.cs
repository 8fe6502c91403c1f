namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdDrawIndirectCountKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, int, int, void> Invoke;

    public VkCmdDrawIndirectCountKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, int, int, void> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkCmdDrawIndirectCountKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, int, int, void>)func.Invoke);
}
