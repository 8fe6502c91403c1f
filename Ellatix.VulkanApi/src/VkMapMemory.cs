/*
 * Holds a Cdecl function pointer that maps device memory starting at a ByteSize64 offset for a
 * ByteSize64 size. It writes the host address through the void** argument and returns a VkResult.
 */
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkMapMemory(delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, ByteSize64, ByteSize64, VkMemoryMapFlags, void**, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, ByteSize64, ByteSize64, VkMemoryMapFlags, void**, VkResult> Invoke = handle;
   public static explicit operator VkMapMemory(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, ByteSize64, ByteSize64, VkMemoryMapFlags, void**, VkResult>) func.Invoke);
}
