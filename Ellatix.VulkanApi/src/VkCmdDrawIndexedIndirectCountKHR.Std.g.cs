namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdDrawIndexedIndirectCountKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, int, int, void> Invoke;

    public VkCmdDrawIndexedIndirectCountKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, int, int, void> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkCmdDrawIndexedIndirectCountKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, int, int, void>)func.Invoke);
}
