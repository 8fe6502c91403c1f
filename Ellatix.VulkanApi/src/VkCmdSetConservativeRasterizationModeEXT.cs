/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer and a
 * VkConservativeRasterizationModeEXT value and returns nothing.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetConservativeRasterizationModeEXT for API reference.
/// </summary>
public readonly struct VkCmdSetConservativeRasterizationModeEXT
{
    /// <summary>
    /// The enum is passed by value, so its underlying size must match the native parameter for the
    /// arguments to line up.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkConservativeRasterizationModeEXT, void> Invoke;

    /// <summary>
    /// Stores the handle unchanged.
    /// </summary>
    public unsafe VkCmdSetConservativeRasterizationModeEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkConservativeRasterizationModeEXT, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetConservativeRasterizationModeEXT(PfnVkVoidFunction func)
    {
        // Builds the wrapper through the constructor from func.Invoke, cast to this two-argument
        // signature without any check.
        return new VkCmdSetConservativeRasterizationModeEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkConservativeRasterizationModeEXT, void>)func.Invoke);
    }
}

#pragma warning restore 1591
