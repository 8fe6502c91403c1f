/*
 * Holds a Cdecl function pointer that binds device memory to an image at a ByteSize64 offset. The
 * explicit cast from PfnVkVoidFunction only reinterprets an address that was already loaded.
 */
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkBindImageMemory(delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkDeviceMemory, ByteSize64, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkDeviceMemory, ByteSize64, VkResult> Invoke = handle;
   public static explicit operator VkBindImageMemory(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkDeviceMemory, ByteSize64, VkResult>) func.Invoke);
}
