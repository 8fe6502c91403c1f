/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer and a
 * VkLineRasterizationMode value, with no result.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetLineRasterizationModeEXT for API reference.
/// </summary>
public readonly struct VkCmdSetLineRasterizationModeEXT
{
    /// <summary>
    /// The enum goes by value. Its underlying size must match the native parameter for the call to
    /// line up.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkLineRasterizationMode, void> Invoke;

    /// <summary>
    /// Stores the handle exactly as given.
    /// </summary>
    public unsafe VkCmdSetLineRasterizationModeEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkLineRasterizationMode, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetLineRasterizationModeEXT(PfnVkVoidFunction func)
    {
        // No validation confirms that the loaded entry takes this enum as its second argument.
        return new VkCmdSetLineRasterizationModeEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkLineRasterizationMode, void>)func.Invoke);
    }
}

#pragma warning restore 1591
