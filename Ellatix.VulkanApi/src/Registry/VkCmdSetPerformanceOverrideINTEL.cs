/*
 * Typed Cdecl function pointer for applying a performance override to a command buffer. Callers
 * must check the returned VkResult themselves.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetPerformanceOverrideINTEL(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPerformanceOverrideInfoINTEL*, VkResult> handle)
{
   /// <summary>
   /// Called with C# function-pointer syntax. Arguments pass by position in the order of the type
   /// arguments, and the last type argument is the return type.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPerformanceOverrideInfoINTEL*, VkResult> Invoke = handle;
   public static explicit operator VkCmdSetPerformanceOverrideINTEL(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPerformanceOverrideInfoINTEL*, VkResult>) func.Invoke);
}
