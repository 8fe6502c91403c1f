/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer, two int values and a
 * Bool32 pointer.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetColorBlendEnableEXT for API reference.
/// </summary>
public readonly struct VkCmdSetColorBlendEnableEXT
{
    /// <summary>
    /// The last parameter is a Bool32 pointer, not a single Bool32. The caller passes the address
    /// of values it owns, and they must stay fixed for the call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, Bool32*, void> Invoke;

    public unsafe VkCmdSetColorBlendEnableEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, Bool32*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetColorBlendEnableEXT(PfnVkVoidFunction func)
    {
        // No check confirms that the loaded entry has this parameter list.
        return new VkCmdSetColorBlendEnableEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, Bool32*, void>)func.Invoke);
    }
}

#pragma warning restore 1591
