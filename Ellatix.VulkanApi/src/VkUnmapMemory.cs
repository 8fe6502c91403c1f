/*
 * Holds a Cdecl function pointer that unmaps a mapped VkDeviceMemory object of a device. It
 * returns nothing.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkUnmapMemory(delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, void> Invoke = handle;
   public static explicit operator VkUnmapMemory(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, void>) func.Invoke);
}
