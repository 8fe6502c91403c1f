/*
 * Typed holder for a Cdecl entry point taking a device, an int, and pointers to
 * resource-descriptor infos and host address ranges, returning a result code; the explicit cast
 * only reinterprets an untyped loaded pointer.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkWriteResourceDescriptorsEXT(delegate* unmanaged[Cdecl]<VkDevice, int, VkResourceDescriptorInfoEXT*, VkHostAddressRangeEXT*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, int, VkResourceDescriptorInfoEXT*, VkHostAddressRangeEXT*, VkResult> Invoke = handle;
   public static explicit operator VkWriteResourceDescriptorsEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, int, VkResourceDescriptorInfoEXT*, VkHostAddressRangeEXT*, VkResult>) func.Invoke);
}
