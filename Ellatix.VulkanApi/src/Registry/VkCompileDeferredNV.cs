/*
 * Typed Cdecl function pointer for the device-level deferred-compile call on a pipeline. It takes
 * an int argument and returns a VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCompileDeferredNV(delegate* unmanaged[Cdecl]<VkDevice, VkPipeline, int, VkResult> handle)
{
   /// <summary>
   /// The first argument is a VkDevice rather than a command buffer.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkPipeline, int, VkResult> Invoke = handle;
   public static explicit operator VkCompileDeferredNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkPipeline, int, VkResult>) func.Invoke);
}
