/*
 * Typed holder for a Cdecl entry point that takes a device and an int and returns nothing; the
 * explicit cast reinterprets an untyped loaded pointer, which must be this command's.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkUnregisterCustomBorderColorEXT(delegate* unmanaged[Cdecl]<VkDevice, int, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, int, void> Invoke = handle;
   public static explicit operator VkUnregisterCustomBorderColorEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, int, void>) func.Invoke);
}
