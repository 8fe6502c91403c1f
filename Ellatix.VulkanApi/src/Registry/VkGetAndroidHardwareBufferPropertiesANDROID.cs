/*
 * Typed cdecl pointer to the device command that reads the properties of an Android hardware
 * buffer into the output struct. The buffer is passed as an opaque void pointer, and the call
 * returns a VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetAndroidHardwareBufferPropertiesANDROID(delegate* unmanaged[Cdecl]<VkDevice, void*, VkAndroidHardwareBufferPropertiesANDROID*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, void*, VkAndroidHardwareBufferPropertiesANDROID*, VkResult> Invoke = handle;
   /// <summary>
   /// The address is reinterpreted without checks, so the source must be this command.
   /// </summary>
   public static explicit operator VkGetAndroidHardwareBufferPropertiesANDROID(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, void*, VkAndroidHardwareBufferPropertiesANDROID*, VkResult>) func.Invoke);
}
