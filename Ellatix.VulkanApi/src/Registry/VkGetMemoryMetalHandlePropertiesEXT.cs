/*
 * Holds a typed Cdecl function pointer taking a device, a handle-type flags value, a raw void*
 * handle and a properties struct pointer for output, returning VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetMemoryMetalHandlePropertiesEXT(delegate* unmanaged[Cdecl]<VkDevice, VkExternalMemoryHandleTypeFlags, void*, VkMemoryMetalHandlePropertiesEXT*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkExternalMemoryHandleTypeFlags, void*, VkMemoryMetalHandlePropertiesEXT*, VkResult> Invoke = handle;
   /// <summary>
   /// Only the pointer is copied, so the PfnVkVoidFunction must already point at a native function
   /// of exactly this shape.
   /// </summary>
   public static explicit operator VkGetMemoryMetalHandlePropertiesEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkExternalMemoryHandleTypeFlags, void*, VkMemoryMetalHandlePropertiesEXT*, VkResult>) func.Invoke);
}
