/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer, two int values and a
 * VkColorBlendEquationEXT pointer, with no result.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetColorBlendEquationEXT for API reference.
/// </summary>
public readonly struct VkCmdSetColorBlendEquationEXT
{
    /// <summary>
    /// Has the same int, int, pointer shape as VkCmdSetColorBlendEnableEXT and
    /// VkCmdSetColorWriteMaskEXT. Only the pointed-to type differs.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkColorBlendEquationEXT*, void> Invoke;

    /// <summary>
    /// Keeps the handle exactly as given. A null handle gives an instance that must not be invoked.
    /// </summary>
    public unsafe VkCmdSetColorBlendEquationEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkColorBlendEquationEXT*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetColorBlendEquationEXT(PfnVkVoidFunction func)
    {
        return new VkCmdSetColorBlendEquationEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkColorBlendEquationEXT*, void>)func.Invoke);
    }
}

#pragma warning restore 1591
