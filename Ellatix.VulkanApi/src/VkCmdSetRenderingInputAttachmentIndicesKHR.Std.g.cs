namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetRenderingInputAttachmentIndicesKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderingInputAttachmentIndexInfo*, void> Invoke;

    public VkCmdSetRenderingInputAttachmentIndicesKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderingInputAttachmentIndexInfo*, void> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkCmdSetRenderingInputAttachmentIndicesKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderingInputAttachmentIndexInfo*, void>)func.Invoke);
}
