/*
 * Holds a typed Cdecl function pointer taking a device, a parameter-type enum value and a pointer
 * the callee fills with the value, returning VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPerformanceParameterINTEL(delegate* unmanaged[Cdecl]<VkDevice, VkPerformanceParameterTypeINTEL, VkPerformanceValueINTEL*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkPerformanceParameterTypeINTEL, VkPerformanceValueINTEL*, VkResult> Invoke = handle;
   /// <summary>
   /// Retypes the untyped loader pointer; no check is made here.
   /// </summary>
   public static explicit operator VkGetPerformanceParameterINTEL(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkPerformanceParameterTypeINTEL, VkPerformanceValueINTEL*, VkResult>) func.Invoke);
}
