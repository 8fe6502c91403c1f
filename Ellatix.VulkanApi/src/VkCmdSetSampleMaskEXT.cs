/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer, a VkSampleCountFlags
 * value and a VkSampleMask pointer.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetSampleMaskEXT for API reference.
/// </summary>
public readonly struct VkCmdSetSampleMaskEXT
{
    /// <summary>
    /// VkSampleCountFlags goes by value, while the VkSampleMask data is reached through a
    /// caller-owned pointer. That memory must stay valid and unmoved for the call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSampleCountFlags, VkSampleMask*, void> Invoke;

    public unsafe VkCmdSetSampleMaskEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSampleCountFlags, VkSampleMask*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetSampleMaskEXT(PfnVkVoidFunction func)
    {
        // Unchecked reinterpretation of func.Invoke as this three-argument signature.
        return new VkCmdSetSampleMaskEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSampleCountFlags, VkSampleMask*, void>)func.Invoke);
    }
}

#pragma warning restore 1591
