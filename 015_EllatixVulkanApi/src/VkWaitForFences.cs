namespace Ellatix.VulkanApi;

/// <summary>
/// The flag chooses waiting for all or any fence; timeout is nanoseconds as a native integer, and
/// expiry returns a timeout result.
/// </summary>
public readonly unsafe struct VkWaitForFences(delegate* unmanaged[Cdecl]<VkDevice, int, VkFence*, Bool32, nint, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, int, VkFence*, Bool32, nint, VkResult> Invoke = handle;
   public static explicit operator VkWaitForFences(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, int, VkFence*, Bool32, nint, VkResult>) func.Invoke);
}
