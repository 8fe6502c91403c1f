/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer, an int and a pointer to
 * VkDecompressMemoryRegionNV values.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdDecompressMemoryNV for API reference.
/// </summary>
public readonly struct VkCmdDecompressMemoryNV
{
    /// <summary>
    /// The VkDecompressMemoryRegionNV pointer is read by native code during the call. The memory
    /// behind it must be pinned or unmanaged until the call returns.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkDecompressMemoryRegionNV*, void> Invoke;

    /// <summary>
    /// Stores the handle unchanged. A null handle gives an instance that cannot be invoked.
    /// </summary>
    public unsafe VkCmdDecompressMemoryNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkDecompressMemoryRegionNV*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdDecompressMemoryNV(PfnVkVoidFunction func)
    {
        return new VkCmdDecompressMemoryNV((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkDecompressMemoryRegionNV*, void>)func.Invoke);
    }
}

#pragma warning restore 1591
