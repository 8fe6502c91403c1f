namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetRenderingAttachmentLocationsKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderingAttachmentLocationInfo*, void> Invoke;

    public VkCmdSetRenderingAttachmentLocationsKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderingAttachmentLocationInfo*, void> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkCmdSetRenderingAttachmentLocationsKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderingAttachmentLocationInfo*, void>)func.Invoke);
}
