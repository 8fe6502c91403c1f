/*
 * Holds a Cdecl function pointer that writes a buffer's memory requirements into a caller-supplied
 * VkMemoryRequirements and returns nothing, so that pointer must be valid.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetBufferMemoryRequirements(delegate* unmanaged[Cdecl]<VkDevice, VkBuffer, VkMemoryRequirements*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkBuffer, VkMemoryRequirements*, void> Invoke = handle;
   public static explicit operator VkGetBufferMemoryRequirements(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkBuffer, VkMemoryRequirements*, void>) func.Invoke);
}
