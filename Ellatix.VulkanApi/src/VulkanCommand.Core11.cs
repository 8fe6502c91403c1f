/*
 * Holds a typed unmanaged Cdecl function pointer for ending a render pass, set either by the
 * constructor or by an explicit cast from an untyped PfnVkVoidFunction.
 */
namespace Ellatix.VulkanApi;

public readonly struct VkCmdEndRenderPass
{
    public unsafe VkCmdEndRenderPass(delegate* unmanaged[Cdecl] <VkCommandBuffer, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, void> Invoke;
    
    public static unsafe explicit operator VkCmdEndRenderPass(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkCommandBuffer, void>) func.Invoke);
    
}
