/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer, two int values and a
 * pointer to VkColorBlendAdvancedEXT values.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdSetColorBlendAdvancedEXT for API reference.
/// </summary>
public readonly struct VkCmdSetColorBlendAdvancedEXT
{
    /// <summary>
    /// The VkColorBlendAdvancedEXT pointer reaches native code unchanged. The caller owns that
    /// memory and must keep it valid and unmoved during the call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkColorBlendAdvancedEXT*, void> Invoke;

    public unsafe VkCmdSetColorBlendAdvancedEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkColorBlendAdvancedEXT*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetColorBlendAdvancedEXT(PfnVkVoidFunction func)
    {
        // Reinterprets the loaded pointer as this four-parameter signature, unchecked.
        return new VkCmdSetColorBlendAdvancedEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkColorBlendAdvancedEXT*, void>)func.Invoke);
    }
}

#pragma warning restore 1591
