/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer and three int values. It
 * gives typed calls to an entry first obtained as PfnVkVoidFunction.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdDrawClusterHUAWEI for API reference.
/// </summary>
public readonly struct VkCmdDrawClusterHUAWEI
{
    /// <summary>
    /// All four arguments are passed by value in the declared order, so a call needs no pinned
    /// memory.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, int, void> Invoke;

    public unsafe VkCmdDrawClusterHUAWEI(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, int, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdDrawClusterHUAWEI(PfnVkVoidFunction func)
    {
        // The conversion is explicit, so each use site must write the cast. It reinterprets the
        // pointer without checking its signature.
        return new VkCmdDrawClusterHUAWEI((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, int, void>)func.Invoke);
    }
}

#pragma warning restore 1591
