/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer, a VkPipelineBindPoint
 * and a VkPipeline, with no result.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdUpdatePipelineIndirectBufferNV for API reference.
/// </summary>
public readonly struct VkCmdUpdatePipelineIndirectBufferNV
{
    /// <summary>
    /// All three arguments are handles or enum values passed by value, so a call shares no managed
    /// memory with native code.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipeline, void> Invoke;

    /// <summary>
    /// Stores the pointer as given. A null pointer produces an instance that must not be called.
    /// </summary>
    public unsafe VkCmdUpdatePipelineIndirectBufferNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipeline, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdUpdatePipelineIndirectBufferNV(PfnVkVoidFunction func)
    {
        // Reinterprets func.Invoke as this three-argument signature without validation.
        return new VkCmdUpdatePipelineIndirectBufferNV((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipeline, void>)func.Invoke);
    }
}

#pragma warning restore 1591
