/*
 * Holds a Cdecl function pointer that binds device memory to a buffer, starting at the given
 * ByteSize64 offset, and returns the outcome as a VkResult.
 */
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkBindBufferMemory(delegate* unmanaged[Cdecl]<VkDevice, VkBuffer, VkDeviceMemory, ByteSize64, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkBuffer, VkDeviceMemory, ByteSize64, VkResult> Invoke = handle;
   public static explicit operator VkBindBufferMemory(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkBuffer, VkDeviceMemory, ByteSize64, VkResult>) func.Invoke);
}
