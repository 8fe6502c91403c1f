/*
 * Typed cdecl pointer to the command that creates several ray tracing pipelines at once on a
 * device, optionally using a pipeline cache.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreateRayTracingPipelinesNV(delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, int, VkRayTracingPipelineCreateInfoNV*, VkAllocationCallbacks*, VkPipeline*, VkResult> handle)
{
   /// <summary>
   /// The int is the number of create-info entries, and the output pointer must have room for that
   /// many pipeline handles; for 3 infos it needs 3 VkPipeline slots.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, int, VkRayTracingPipelineCreateInfoNV*, VkAllocationCallbacks*, VkPipeline*, VkResult> Invoke = handle;
   public static explicit operator VkCreateRayTracingPipelinesNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, int, VkRayTracingPipelineCreateInfoNV*, VkAllocationCallbacks*, VkPipeline*, VkResult>) func.Invoke);
}
