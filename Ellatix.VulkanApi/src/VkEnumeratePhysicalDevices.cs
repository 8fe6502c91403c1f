/*
 * Holds a Cdecl function pointer that lists an instance's physical devices into an array. The int
 * pointer serves as both capacity input and count output.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkEnumeratePhysicalDevices(delegate* unmanaged[Cdecl]<VkInstance, int*, VkPhysicalDevice*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkInstance, int*, VkPhysicalDevice*, VkResult> Invoke = handle;
   public static explicit operator VkEnumeratePhysicalDevices(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkInstance, int*, VkPhysicalDevice*, VkResult>) func.Invoke);
}
