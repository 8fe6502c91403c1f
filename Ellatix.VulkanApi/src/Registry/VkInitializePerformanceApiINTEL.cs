/*
 * Typed wrapper for the native command that initializes the performance API on a device. It takes
 * a pointer to the info struct, returns a VkResult, and is built by explicitly casting an untyped
 * PfnVkVoidFunction.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkInitializePerformanceApiINTEL(delegate* unmanaged[Cdecl]<VkDevice, VkInitializePerformanceApiInfoINTEL*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkInitializePerformanceApiInfoINTEL*, VkResult> Invoke = handle;
   public static explicit operator VkInitializePerformanceApiINTEL(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkInitializePerformanceApiInfoINTEL*, VkResult>) func.Invoke);
}
