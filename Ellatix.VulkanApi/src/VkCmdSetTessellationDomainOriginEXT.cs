/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer and a
 * VkTessellationDomainOrigin value, with no result.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetTessellationDomainOriginEXT for API reference.
/// </summary>
public readonly struct VkCmdSetTessellationDomainOriginEXT
{
    /// <summary>
    /// The enum is passed by value. Its underlying size must match the native parameter for the
    /// arguments to line up.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkTessellationDomainOrigin, void> Invoke;

    /// <summary>
    /// Stores the handle unchanged, without a null check.
    /// </summary>
    public unsafe VkCmdSetTessellationDomainOriginEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkTessellationDomainOrigin, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetTessellationDomainOriginEXT(PfnVkVoidFunction func)
    {
        // Casts func.Invoke to this signature without checking the loaded entry.
        return new VkCmdSetTessellationDomainOriginEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkTessellationDomainOrigin, void>)func.Invoke);
    }
}

#pragma warning restore 1591
