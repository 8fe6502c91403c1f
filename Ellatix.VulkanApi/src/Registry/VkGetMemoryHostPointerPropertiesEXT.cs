/*
 * Holds a typed Cdecl function pointer taking a device, a handle-type flags value, a raw host
 * pointer and a pointer to a properties struct the callee fills, returning VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetMemoryHostPointerPropertiesEXT(delegate* unmanaged[Cdecl]<VkDevice, VkExternalMemoryHandleTypeFlags, void*, VkMemoryHostPointerPropertiesEXT*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkExternalMemoryHandleTypeFlags, void*, VkMemoryHostPointerPropertiesEXT*, VkResult> Invoke = handle;
   /// <summary>
   /// The conversion only reinterprets func.Invoke, so a null loader result gives a null Invoke.
   /// </summary>
   public static explicit operator VkGetMemoryHostPointerPropertiesEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkExternalMemoryHandleTypeFlags, void*, VkMemoryHostPointerPropertiesEXT*, VkResult>) func.Invoke);
}
