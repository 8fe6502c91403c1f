/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer and a VkSampleCountFlags
 * value and returns nothing.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetRasterizationSamplesEXT for API reference.
/// </summary>
public readonly struct VkCmdSetRasterizationSamplesEXT
{
    /// <summary>
    /// VkSampleCountFlags is passed as one value, not through a pointer, so no memory is shared
    /// with native code during the call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSampleCountFlags, void> Invoke;

    public unsafe VkCmdSetRasterizationSamplesEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSampleCountFlags, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetRasterizationSamplesEXT(PfnVkVoidFunction func)
    {
        // Builds the wrapper from func.Invoke only, with no signature check on the loaded entry.
        return new VkCmdSetRasterizationSamplesEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSampleCountFlags, void>)func.Invoke);
    }
}

#pragma warning restore 1591
