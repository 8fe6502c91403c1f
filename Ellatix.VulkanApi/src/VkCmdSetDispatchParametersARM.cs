/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer and a pointer to a
 * VkDispatchParametersARM value.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetDispatchParametersARM for API reference.
/// </summary>
public readonly struct VkCmdSetDispatchParametersARM
{
    /// <summary>
    /// The parameters are passed through a pointer. The VkDispatchParametersARM memory is
    /// caller-owned and must stay valid and unmoved while native code runs.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDispatchParametersARM*, void> Invoke;

    public unsafe VkCmdSetDispatchParametersARM(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDispatchParametersARM*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetDispatchParametersARM(PfnVkVoidFunction func)
    {
        // Unchecked reinterpretation of the loaded pointer as this two-parameter signature.
        return new VkCmdSetDispatchParametersARM((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDispatchParametersARM*, void>)func.Invoke);
    }
}

#pragma warning restore 1591
