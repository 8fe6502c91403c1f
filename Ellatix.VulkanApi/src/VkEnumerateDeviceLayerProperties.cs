/*
 * Holds a Cdecl function pointer that lists a physical device's layer properties. The int pointer
 * gives the array capacity and receives the number of entries written.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkEnumerateDeviceLayerProperties(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkLayerProperties*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkLayerProperties*, VkResult> Invoke = handle;
   public static explicit operator VkEnumerateDeviceLayerProperties(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkLayerProperties*, VkResult>) func.Invoke);
}
