/*
 * Typed holder for a Cdecl entry point taking a device, an int, a pointer to buffers and
 * allocation callbacks, returning nothing; the explicit cast reinterprets an untyped loaded
 * pointer as that signature.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VxDestroyBuffers(delegate* unmanaged[Cdecl]<VkDevice, int, VkBuffer*, VkAllocationCallbacks*, void> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, int, VkBuffer*, VkAllocationCallbacks*, void> Invoke = handle;
   public static explicit operator VxDestroyBuffers(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, int, VkBuffer*, VkAllocationCallbacks*, void>) func.Invoke);
}
