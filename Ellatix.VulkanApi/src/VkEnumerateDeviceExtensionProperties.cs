/*
 * Holds a Cdecl function pointer that lists a physical device's extension properties for a layer
 * name passed as a byte pointer. The int pointer is an in-out count for the output array.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkEnumerateDeviceExtensionProperties(delegate* unmanaged[Cdecl]<VkPhysicalDevice, byte*, int*, VkExtensionProperties*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, byte*, int*, VkExtensionProperties*, VkResult> Invoke = handle;
   public static explicit operator VkEnumerateDeviceExtensionProperties(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, byte*, int*, VkExtensionProperties*, VkResult>) func.Invoke);
}
