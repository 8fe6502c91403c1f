/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkDevice, a VkDescriptorSet and a void**
 * and returns nothing.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkGetDescriptorSetHostMappingVALVE for API reference.
/// </summary>
public readonly struct VkGetDescriptorSetHostMappingVALVE
{
    /// <summary>
    /// The void** is the address of a pointer-sized slot owned by the caller, into which native
    /// code can write an address. The slot must be writable for the call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSet, void**, void> Invoke;

    public unsafe VkGetDescriptorSetHostMappingVALVE(delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSet, void**, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkGetDescriptorSetHostMappingVALVE(PfnVkVoidFunction func)
    {
        // Only func.Invoke is used, cast to this signature without any check.
        return new VkGetDescriptorSetHostMappingVALVE((delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSet, void**, void>)func.Invoke);
    }
}

#pragma warning restore 1591
