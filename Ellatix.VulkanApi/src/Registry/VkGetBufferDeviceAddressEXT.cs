/*
 * Typed cdecl pointer to the device command that, given buffer address info, returns the buffer's
 * VkDeviceAddress directly as its result instead of through an output pointer.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetBufferDeviceAddressEXT(delegate* unmanaged[Cdecl]<VkDevice, VkBufferDeviceAddressInfo*, VkDeviceAddress> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkBufferDeviceAddressInfo*, VkDeviceAddress> Invoke = handle;
   /// <summary>
   /// No signature check is made.
   /// </summary>
   public static explicit operator VkGetBufferDeviceAddressEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkBufferDeviceAddressInfo*, VkDeviceAddress>) func.Invoke);
}
