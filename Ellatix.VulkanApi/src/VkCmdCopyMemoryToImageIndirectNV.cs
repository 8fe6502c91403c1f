/*
 * Wraps an unmanaged Cdecl function pointer that returns nothing. It takes a VkCommandBuffer, a
 * VkDeviceAddress, two int values, a VkImage, a VkImageLayout and a VkImageSubresourceLayers
 * pointer.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdCopyMemoryToImageIndirectNV for API reference.
/// </summary>
public readonly struct VkCmdCopyMemoryToImageIndirectNV
{
    /// <summary>
    /// The VkImageSubresourceLayers pointer goes to native code as it is. The memory it points at
    /// must stay fixed and valid for the whole call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddress, int, int, VkImage, VkImageLayout, VkImageSubresourceLayers*, void> Invoke;

    public unsafe VkCmdCopyMemoryToImageIndirectNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddress, int, int, VkImage, VkImageLayout, VkImageSubresourceLayers*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdCopyMemoryToImageIndirectNV(PfnVkVoidFunction func)
    {
        // Reinterprets the untyped loaded pointer with no signature check, so a mismatch in any of
        // the seven parameters is not caught here.
        return new VkCmdCopyMemoryToImageIndirectNV((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddress, int, int, VkImage, VkImageLayout, VkImageSubresourceLayers*, void>)func.Invoke);
    }
}

#pragma warning restore 1591
