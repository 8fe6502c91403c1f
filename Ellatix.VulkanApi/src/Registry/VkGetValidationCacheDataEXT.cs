/*
 * Holds a typed Cdecl function pointer taking a device, a validation cache, a nuint* size and a
 * void* buffer, returning VkResult; under Vulkan's pattern, a null buffer queries the size first.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetValidationCacheDataEXT(delegate* unmanaged[Cdecl]<VkDevice, VkValidationCacheEXT, nuint*, void*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkValidationCacheEXT, nuint*, void*, VkResult> Invoke = handle;
   public static explicit operator VkGetValidationCacheDataEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkValidationCacheEXT, nuint*, void*, VkResult>) func.Invoke);
}
