/*
 * Holds a Cdecl function pointer that fetches a VkQueue for a device. It takes the queue family
 * index and queue index as ints and writes the queue through the last pointer.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetDeviceQueue(delegate* unmanaged[Cdecl]<VkDevice, int, int, VkQueue*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, int, int, VkQueue*, void> Invoke = handle;
   public static explicit operator VkGetDeviceQueue(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, int, int, VkQueue*, void>) func.Invoke);
}
