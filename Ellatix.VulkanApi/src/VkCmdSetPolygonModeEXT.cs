/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer and a VkPolygonMode value
 * and returns nothing.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetPolygonModeEXT for API reference.
/// </summary>
public readonly struct VkCmdSetPolygonModeEXT
{
    /// <summary>
    /// Both arguments are passed by value, so a call through this pointer needs no pinned memory.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPolygonMode, void> Invoke;

    public unsafe VkCmdSetPolygonModeEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPolygonMode, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetPolygonModeEXT(PfnVkVoidFunction func)
    {
        // The conversion reinterprets the untyped pointer without checking that the entry takes a
        // VkPolygonMode.
        return new VkCmdSetPolygonModeEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPolygonMode, void>)func.Invoke);
    }
}

#pragma warning restore 1591
