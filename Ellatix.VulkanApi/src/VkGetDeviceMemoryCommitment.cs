/*
 * Holds a Cdecl function pointer that writes the committed size of a device memory object through
 * a ByteSize64 pointer and returns nothing.
 */
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetDeviceMemoryCommitment(delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, ByteSize64*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, ByteSize64*, void> Invoke = handle;
   public static explicit operator VkGetDeviceMemoryCommitment(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, ByteSize64*, void>) func.Invoke);
}
