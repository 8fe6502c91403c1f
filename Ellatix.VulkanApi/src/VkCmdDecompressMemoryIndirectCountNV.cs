/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer, two VkDeviceAddress
 * values and an int. It is converted from a PfnVkVoidFunction after loading.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdDecompressMemoryIndirectCountNV for API reference.
/// </summary>
public readonly struct VkCmdDecompressMemoryIndirectCountNV
{
    /// <summary>
    /// Every argument is passed by value, so a call through this pointer needs no pinned managed
    /// memory.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddress, VkDeviceAddress, int, void> Invoke;

    public unsafe VkCmdDecompressMemoryIndirectCountNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddress, VkDeviceAddress, int, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdDecompressMemoryIndirectCountNV(PfnVkVoidFunction func)
    {
        // Only the pointer value is kept. Every copy of the struct calls the same native entry.
        return new VkCmdDecompressMemoryIndirectCountNV((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddress, VkDeviceAddress, int, void>)func.Invoke);
    }
}

#pragma warning restore 1591
