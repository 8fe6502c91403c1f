/*
 * Holds a typed Cdecl function pointer that takes a physical device and a descriptor type and
 * returns the size directly as ByteSize64, with no VkResult and no output pointer.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceDescriptorSizeEXT(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkDescriptorType, ByteSize64> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkDescriptorType, ByteSize64> Invoke = handle;
   /// <summary>
   /// Copies the pointer only.
   /// </summary>
   public static explicit operator VkGetPhysicalDeviceDescriptorSizeEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkDescriptorType, ByteSize64>) func.Invoke);
}
