/*
 * Typed holder for a Cdecl entry point that takes only a device and returns nothing; the explicit
 * cast reinterprets an untyped loaded pointer, which must be this command's.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkUninitializePerformanceApiINTEL(delegate* unmanaged[Cdecl]<VkDevice, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, void> Invoke = handle;
   public static explicit operator VkUninitializePerformanceApiINTEL(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, void>) func.Invoke);
}
