/*
 * Holds a Cdecl function pointer that writes an image's sparse memory requirements into an array.
 * The int pointer is an in-out count, and the call returns nothing.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetImageSparseMemoryRequirements(delegate* unmanaged[Cdecl]<VkDevice, VkImage, int*, VkSparseImageMemoryRequirements*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkImage, int*, VkSparseImageMemoryRequirements*, void> Invoke = handle;
   public static explicit operator VkGetImageSparseMemoryRequirements(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkImage, int*, VkSparseImageMemoryRequirements*, void>) func.Invoke);
}
