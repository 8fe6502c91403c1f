/*
 * Holds a Cdecl function pointer that writes an image's memory requirements into a caller-supplied
 * VkMemoryRequirements. It has no return value.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetImageMemoryRequirements(delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkMemoryRequirements*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkMemoryRequirements*, void> Invoke = handle;
   public static explicit operator VkGetImageMemoryRequirements(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkMemoryRequirements*, void>) func.Invoke);
}
