/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer and a float and returns
 * nothing.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetExtraPrimitiveOverestimationSizeEXT for API reference.
/// </summary>
public readonly struct VkCmdSetExtraPrimitiveOverestimationSizeEXT
{
    /// <summary>
    /// The float is passed by value as a single-precision argument. Nothing here limits its range,
    /// so any value reaches native code unchanged.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, float, void> Invoke;

    public unsafe VkCmdSetExtraPrimitiveOverestimationSizeEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, float, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetExtraPrimitiveOverestimationSizeEXT(PfnVkVoidFunction func)
    {
        // Builds the wrapper from func.Invoke alone, cast to this signature without any check.
        return new VkCmdSetExtraPrimitiveOverestimationSizeEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, float, void>)func.Invoke);
    }
}

#pragma warning restore 1591
