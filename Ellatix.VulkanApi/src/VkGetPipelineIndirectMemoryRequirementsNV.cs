/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkDevice, a VkComputePipelineCreateInfo
 * pointer and a VkMemoryRequirements2 pointer, with no result.
 */
using Ellatix.Numerics;
using Ellatix.VulkanApi.Interop;
using System.Runtime.CompilerServices;
using Ellatix.Dev.StrongPaths;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.Enums;
using Ellatix.VulkanApi.Structs;
using Ellatix.VulkanApi.Funcptrs;

namespace Ellatix.VulkanApi;

#pragma warning disable 1591
/// <summary>
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkGetPipelineIndirectMemoryRequirementsNV for API reference.
/// </summary>
public readonly struct VkGetPipelineIndirectMemoryRequirementsNV
{
    /// <summary>
    /// Nothing is returned, so any result must come back through the VkMemoryRequirements2 pointer.
    /// Both pointed-to structs are caller-owned and must stay valid and unmoved during the call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkComputePipelineCreateInfo*, VkMemoryRequirements2*, void> Invoke;

    public unsafe VkGetPipelineIndirectMemoryRequirementsNV(delegate* unmanaged[Cdecl]<VkDevice, VkComputePipelineCreateInfo*, VkMemoryRequirements2*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkGetPipelineIndirectMemoryRequirementsNV(PfnVkVoidFunction func)
    {
        // Unchecked cast of the loaded pointer to this three-argument signature.
        return new VkGetPipelineIndirectMemoryRequirementsNV((delegate* unmanaged[Cdecl]<VkDevice, VkComputePipelineCreateInfo*, VkMemoryRequirements2*, void>)func.Invoke);
    }
}

#pragma warning restore 1591
