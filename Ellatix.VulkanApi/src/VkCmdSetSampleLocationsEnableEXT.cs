/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer and a Bool32 flag and
 * returns nothing.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetSampleLocationsEnableEXT for API reference.
/// </summary>
public readonly struct VkCmdSetSampleLocationsEnableEXT
{
    /// <summary>
    /// Null in a default-constructed value. A callable instance comes from the constructor or the
    /// explicit conversion.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> Invoke;

    public unsafe VkCmdSetSampleLocationsEnableEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetSampleLocationsEnableEXT(PfnVkVoidFunction func)
    {
        // No check confirms that the loaded entry takes exactly a VkCommandBuffer and a Bool32.
        return new VkCmdSetSampleLocationsEnableEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void>)func.Invoke);
    }
}

#pragma warning restore 1591
