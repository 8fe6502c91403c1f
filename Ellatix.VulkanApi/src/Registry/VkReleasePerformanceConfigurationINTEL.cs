/*
 * Typed holder for a cdecl entry point that takes a device and a performance configuration handle
 * and returns VkResult. It is built from a PfnVkVoidFunction through the explicit cast.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkReleasePerformanceConfigurationINTEL(delegate* unmanaged[Cdecl]<VkDevice, VkPerformanceConfigurationINTEL, VkResult> handle)
{
   /// <summary>
   /// Calling Invoke jumps straight to native code.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkPerformanceConfigurationINTEL, VkResult> Invoke = handle;
   public static explicit operator VkReleasePerformanceConfigurationINTEL(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkPerformanceConfigurationINTEL, VkResult>) func.Invoke);
}
