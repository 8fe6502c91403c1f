/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer and a
 * VkProvokingVertexModeEXT value, with no result.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetProvokingVertexModeEXT for API reference.
/// </summary>
public readonly struct VkCmdSetProvokingVertexModeEXT
{
    /// <summary>
    /// The enum is passed by value, so its underlying size must match what the native entry
    /// expects.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkProvokingVertexModeEXT, void> Invoke;

    /// <summary>
    /// Stores the handle as given. A null handle yields an instance that must not be invoked.
    /// </summary>
    public unsafe VkCmdSetProvokingVertexModeEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkProvokingVertexModeEXT, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetProvokingVertexModeEXT(PfnVkVoidFunction func)
    {
        // Unchecked cast of func.Invoke to this two-argument signature.
        return new VkCmdSetProvokingVertexModeEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkProvokingVertexModeEXT, void>)func.Invoke);
    }
}

#pragma warning restore 1591
