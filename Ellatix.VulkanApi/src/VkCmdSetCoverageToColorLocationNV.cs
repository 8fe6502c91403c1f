/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer and a single int, with no
 * result.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetCoverageToColorLocationNV for API reference.
/// </summary>
public readonly struct VkCmdSetCoverageToColorLocationNV
{
    /// <summary>
    /// The int is passed by value as a 32-bit argument after the VkCommandBuffer. No memory
    /// ownership is involved in a call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, void> Invoke;

    public unsafe VkCmdSetCoverageToColorLocationNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetCoverageToColorLocationNV(PfnVkVoidFunction func)
    {
        // Reinterprets func.Invoke as this two-argument signature. A mismatched entry is not
        // detected here.
        return new VkCmdSetCoverageToColorLocationNV((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, void>)func.Invoke);
    }
}

#pragma warning restore 1591
