/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer and an int, with no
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetRasterizationStreamEXT for API reference.
/// </summary>
public readonly struct VkCmdSetRasterizationStreamEXT
{
    /// <summary>
    /// The int is passed by value after the VkCommandBuffer. The wrapper applies no range check, so
    /// any value reaches native code as it is.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, void> Invoke;

    public unsafe VkCmdSetRasterizationStreamEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetRasterizationStreamEXT(PfnVkVoidFunction func)
    {
        // Reinterprets the loaded pointer as this signature, unchecked.
        return new VkCmdSetRasterizationStreamEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, void>)func.Invoke);
    }
}

#pragma warning restore 1591
