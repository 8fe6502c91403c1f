/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer and a
 * VkCoverageModulationModeNV value, with no return.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetCoverageModulationModeNV for API reference.
/// </summary>
public readonly struct VkCmdSetCoverageModulationModeNV
{
    /// <summary>
    /// Both arguments go by value, so a call needs no pinned memory. The enum's underlying size
    /// must match the native parameter.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCoverageModulationModeNV, void> Invoke;

    public unsafe VkCmdSetCoverageModulationModeNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCoverageModulationModeNV, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetCoverageModulationModeNV(PfnVkVoidFunction func)
    {
        // Unchecked reinterpretation of the loaded PfnVkVoidFunction pointer as this signature.
        return new VkCmdSetCoverageModulationModeNV((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCoverageModulationModeNV, void>)func.Invoke);
    }
}

#pragma warning restore 1591
