/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer, a VkDeviceAddress and
 * two int values and returns nothing. It lets a pointer loaded as PfnVkVoidFunction be called with
 * that exact signature.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdCopyMemoryIndirectNV for API reference.
/// </summary>
public readonly struct VkCmdCopyMemoryIndirectNV
{
    /// <summary>
    /// A default instance leaves this null, so it must be set through the constructor or the
    /// conversion before any call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddress, int, int, void> Invoke;

    public unsafe VkCmdCopyMemoryIndirectNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddress, int, int, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdCopyMemoryIndirectNV(PfnVkVoidFunction func)
    {
        // The cast only reinterprets the pointer. Nothing checks that the loaded entry really
        // takes these four arguments.
        return new VkCmdCopyMemoryIndirectNV((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddress, int, int, void>)func.Invoke);
    }
}

#pragma warning restore 1591
