/*
 * Holds a Cdecl function pointer that blocks until the given device is idle, then returns the
 * outcome as a VkResult.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkDeviceWaitIdle(delegate* unmanaged[Cdecl]<VkDevice, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkResult> Invoke = handle;
   public static explicit operator VkDeviceWaitIdle(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkResult>) func.Invoke);
}
