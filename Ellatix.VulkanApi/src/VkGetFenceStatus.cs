/*
 * Holds a Cdecl function pointer that queries a fence's state for a device. The state comes back
 * through the returned VkResult.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetFenceStatus(delegate* unmanaged[Cdecl]<VkDevice, VkFence, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkFence, VkResult> Invoke = handle;
   public static explicit operator VkGetFenceStatus(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkFence, VkResult>) func.Invoke);
}
