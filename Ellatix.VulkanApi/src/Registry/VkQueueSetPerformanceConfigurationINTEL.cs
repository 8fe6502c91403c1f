/*
 * Typed wrapper for the native command that applies a performance configuration to a queue. It
 * passes the queue and configuration handles by value and returns a VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkQueueSetPerformanceConfigurationINTEL(delegate* unmanaged[Cdecl]<VkQueue, VkPerformanceConfigurationINTEL, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkQueue, VkPerformanceConfigurationINTEL, VkResult> Invoke = handle;
   /// <summary>
   /// The explicit cast retypes func.Invoke without any check, so it is valid only on the pointer
   /// loaded for this command.
   /// </summary>
   public static explicit operator VkQueueSetPerformanceConfigurationINTEL(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkQueue, VkPerformanceConfigurationINTEL, VkResult>) func.Invoke);
}
