/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer and a Bool32 flag and
 * returns nothing.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetViewportWScalingEnableNV for API reference.
/// </summary>
public readonly struct VkCmdSetViewportWScalingEnableNV
{
    /// <summary>
    /// Readonly, so every copy keeps calling the same native entry. It is null only in a default
    /// instance.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> Invoke;

    public unsafe VkCmdSetViewportWScalingEnableNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetViewportWScalingEnableNV(PfnVkVoidFunction func)
    {
        // The cast checks nothing. The loaded entry must really take a VkCommandBuffer and a
        // Bool32.
        return new VkCmdSetViewportWScalingEnableNV((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void>)func.Invoke);
    }
}

#pragma warning restore 1591
