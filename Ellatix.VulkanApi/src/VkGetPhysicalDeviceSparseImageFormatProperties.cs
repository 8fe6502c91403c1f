/*
 * Holds a Cdecl function pointer that lists sparse image format properties for a physical device.
 * Its parameters run format, image type, sample count, usage, then tiling, so tiling comes later
 * than in the non-sparse query. The int pointer is an in-out count.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceSparseImageFormatProperties(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkFormat, VkImageType, VkSampleCountFlags, VkImageUsageFlags, VkImageTiling, int*, VkSparseImageFormatProperties*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkFormat, VkImageType, VkSampleCountFlags, VkImageUsageFlags, VkImageTiling, int*, VkSparseImageFormatProperties*, void> Invoke = handle;
   public static explicit operator VkGetPhysicalDeviceSparseImageFormatProperties(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkFormat, VkImageType, VkSampleCountFlags, VkImageUsageFlags, VkImageTiling, int*, VkSparseImageFormatProperties*, void>) func.Invoke);
}
