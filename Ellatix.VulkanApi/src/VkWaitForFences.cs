namespace Ellatix.VulkanApi;

/// <summary>
/// The flag chooses waiting for all or any fence; timeout is nanoseconds as a 64-bit unsigned
/// integer, and expiry returns a timeout result.
/// </summary>
public readonly unsafe struct VkWaitForFences(delegate* unmanaged[Cdecl]<VkDevice, int, VkFence*, Bool32, ulong, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, int, VkFence*, Bool32, ulong, VkResult> Invoke = handle;
   public static explicit operator VkWaitForFences(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, int, VkFence*, Bool32, ulong, VkResult>) func.Invoke);
}
