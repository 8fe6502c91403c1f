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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetLineStippleEnableEXT for API reference.
/// </summary>
public readonly struct VkCmdSetLineStippleEnableEXT
{
    /// <summary>
    /// Readonly and null only in a default instance, so it must be set before any call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> Invoke;

    public unsafe VkCmdSetLineStippleEnableEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetLineStippleEnableEXT(PfnVkVoidFunction func)
    {
        // Reinterprets func.Invoke as a two-argument Bool32 setter, unchecked.
        return new VkCmdSetLineStippleEnableEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void>)func.Invoke);
    }
}

#pragma warning restore 1591
