/*
 * Holds a Cdecl function pointer that destroys a VkInstance. Unlike the device-level destroy
 * wrappers here, its first argument is the instance rather than a device.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkDestroyInstance(delegate* unmanaged[Cdecl]<VkInstance, VkAllocationCallbacks*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkInstance, VkAllocationCallbacks*, void> Invoke = handle;
   public static explicit operator VkDestroyInstance(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkInstance, VkAllocationCallbacks*, void>) func.Invoke);
}
