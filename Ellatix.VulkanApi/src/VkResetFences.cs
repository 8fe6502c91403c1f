/*
 * Holds a Cdecl function pointer that resets an int-counted array of fences on a device and
 * returns a VkResult.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkResetFences(delegate* unmanaged[Cdecl]<VkDevice, int, VkFence*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, int, VkFence*, VkResult> Invoke = handle;
   public static explicit operator VkResetFences(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, int, VkFence*, VkResult>) func.Invoke);
}
