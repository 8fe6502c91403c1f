/*
 * Holds a Cdecl function pointer that invalidates an int-counted array of mapped memory ranges on
 * a device and returns the outcome as a VkResult.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkInvalidateMappedMemoryRanges(delegate* unmanaged[Cdecl]<VkDevice, int, VkMappedMemoryRange*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, int, VkMappedMemoryRange*, VkResult> Invoke = handle;
   public static explicit operator VkInvalidateMappedMemoryRanges(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, int, VkMappedMemoryRange*, VkResult>) func.Invoke);
}
