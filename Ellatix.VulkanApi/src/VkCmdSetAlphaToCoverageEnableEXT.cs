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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetAlphaToCoverageEnableEXT for API reference.
/// </summary>
public readonly struct VkCmdSetAlphaToCoverageEnableEXT
{
    /// <summary>
    /// The field is readonly, so a built instance keeps calling the same native entry. It is null
    /// only in a default-constructed value.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> Invoke;

    public unsafe VkCmdSetAlphaToCoverageEnableEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetAlphaToCoverageEnableEXT(PfnVkVoidFunction func)
    {
        // Cast from func.Invoke without validation. The loaded entry must take exactly a
        // VkCommandBuffer and a Bool32.
        return new VkCmdSetAlphaToCoverageEnableEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void>)func.Invoke);
    }
}

#pragma warning restore 1591
