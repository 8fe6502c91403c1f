/*
 * Holds a Cdecl function pointer that creates a query pool from create-info. The explicit cast
 * from PfnVkVoidFunction only reinterprets the address, so the source must be this entry point.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreateQueryPool(delegate* unmanaged[Cdecl]<VkDevice, VkQueryPoolCreateInfo*, VkAllocationCallbacks*, VkQueryPool*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkQueryPoolCreateInfo*, VkAllocationCallbacks*, VkQueryPool*, VkResult> Invoke = handle;
   public static explicit operator VkCreateQueryPool(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkQueryPoolCreateInfo*, VkAllocationCallbacks*, VkQueryPool*, VkResult>) func.Invoke);
}
