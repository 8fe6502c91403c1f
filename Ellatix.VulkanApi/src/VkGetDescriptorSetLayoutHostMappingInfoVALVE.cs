/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkDevice and two struct pointers, a
 * VkDescriptorSetBindingReferenceVALVE and a VkDescriptorSetLayoutHostMappingInfoVALVE, and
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkGetDescriptorSetLayoutHostMappingInfoVALVE for API reference.
/// </summary>
public readonly struct VkGetDescriptorSetLayoutHostMappingInfoVALVE
{
    /// <summary>
    /// Both structs are reached through pointers into caller-owned memory. Each must stay valid and
    /// unmoved during the call, and the second must be writable if native code fills it.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetBindingReferenceVALVE*, VkDescriptorSetLayoutHostMappingInfoVALVE*, void> Invoke;

    public unsafe VkGetDescriptorSetLayoutHostMappingInfoVALVE(delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetBindingReferenceVALVE*, VkDescriptorSetLayoutHostMappingInfoVALVE*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkGetDescriptorSetLayoutHostMappingInfoVALVE(PfnVkVoidFunction func)
    {
        // Reinterprets the loaded pointer as this three-parameter signature. A mismatched entry is
        // not caught.
        return new VkGetDescriptorSetLayoutHostMappingInfoVALVE((delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetBindingReferenceVALVE*, VkDescriptorSetLayoutHostMappingInfoVALVE*, void>)func.Invoke);
    }
}

#pragma warning restore 1591
