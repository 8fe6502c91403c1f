/*
 * Gives a typed Cdecl signature to a loaded PfnVkVoidFunction pointer: a VkCommandBuffer plus a
 * Bool32, with no result.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetDepthClipEnableEXT for API reference.
/// </summary>
public readonly struct VkCmdSetDepthClipEnableEXT
{
    /// <summary>
    /// The field is readonly, so once built every copy of the instance calls the same native entry.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> Invoke;

    /// <summary>
    /// Stores the handle unchanged. Passing null produces an instance that must not be called.
    /// </summary>
    public unsafe VkCmdSetDepthClipEnableEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetDepthClipEnableEXT(PfnVkVoidFunction func)
    {
        return new VkCmdSetDepthClipEnableEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void>)func.Invoke);
    }
}

#pragma warning restore 1591
