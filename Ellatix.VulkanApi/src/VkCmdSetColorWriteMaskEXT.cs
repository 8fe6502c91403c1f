/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer, two int values and a
 * VkColorComponentFlags pointer.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetColorWriteMaskEXT for API reference.
/// </summary>
public readonly struct VkCmdSetColorWriteMaskEXT
{
    /// <summary>
    /// The VkColorComponentFlags values are reached through a pointer. They live in caller-owned
    /// memory that native code reads during the call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkColorComponentFlags*, void> Invoke;

    public unsafe VkCmdSetColorWriteMaskEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkColorComponentFlags*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetColorWriteMaskEXT(PfnVkVoidFunction func)
    {
        // Reinterprets func.Invoke directly, so this conversion does not detect a wrongly loaded
        // entry.
        return new VkCmdSetColorWriteMaskEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkColorComponentFlags*, void>)func.Invoke);
    }
}

#pragma warning restore 1591
