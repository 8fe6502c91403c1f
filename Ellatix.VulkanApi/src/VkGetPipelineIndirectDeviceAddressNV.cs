/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkDevice and a
 * VkPipelineIndirectDeviceAddressInfoNV pointer and returns a VkDeviceAddress.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkGetPipelineIndirectDeviceAddressNV for API reference.
/// </summary>
public readonly struct VkGetPipelineIndirectDeviceAddressNV
{
    /// <summary>
    /// Unlike the void-returning wrappers beside it, this signature yields a VkDeviceAddress by
    /// value. That return type must match the native entry.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPipelineIndirectDeviceAddressInfoNV*, VkDeviceAddress> Invoke;

    /// <summary>
    /// Stores the handle unchanged. A null handle gives an instance that must not be invoked.
    /// </summary>
    public unsafe VkGetPipelineIndirectDeviceAddressNV(delegate* unmanaged[Cdecl]<VkDevice, VkPipelineIndirectDeviceAddressInfoNV*, VkDeviceAddress> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkGetPipelineIndirectDeviceAddressNV(PfnVkVoidFunction func)
    {
        // Reinterprets func.Invoke as this value-returning signature without validation.
        return new VkGetPipelineIndirectDeviceAddressNV((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineIndirectDeviceAddressInfoNV*, VkDeviceAddress>)func.Invoke);
    }
}

#pragma warning restore 1591
