/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer, two int values and a
 * VkViewportSwizzleNV pointer, returning nothing.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetViewportSwizzleNV for API reference.
/// </summary>
public readonly struct VkCmdSetViewportSwizzleNV
{
    /// <summary>
    /// The VkViewportSwizzleNV values live in caller-owned memory. Native code reads it through the
    /// pointer, so it must stay fixed until the call returns.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkViewportSwizzleNV*, void> Invoke;

    public unsafe VkCmdSetViewportSwizzleNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkViewportSwizzleNV*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetViewportSwizzleNV(PfnVkVoidFunction func)
    {
        // Reinterprets the untyped pointer as this four-argument signature. A mismatch is not
        // detected here.
        return new VkCmdSetViewportSwizzleNV((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkViewportSwizzleNV*, void>)func.Invoke);
    }
}

#pragma warning restore 1591
