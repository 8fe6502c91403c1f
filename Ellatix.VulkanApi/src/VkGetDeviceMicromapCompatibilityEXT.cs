/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkDevice, a VkMicromapVersionInfoEXT
 * pointer and a VkAccelerationStructureCompatibilityKHR pointer, with no result.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkGetDeviceMicromapCompatibilityEXT for API reference.
/// </summary>
public readonly struct VkGetDeviceMicromapCompatibilityEXT
{
    /// <summary>
    /// Nothing is returned, so any result must come back through the memory behind the
    /// VkAccelerationStructureCompatibilityKHR pointer. The caller owns that memory and must keep
    /// it valid for the call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkMicromapVersionInfoEXT*, VkAccelerationStructureCompatibilityKHR*, void> Invoke;

    public unsafe VkGetDeviceMicromapCompatibilityEXT(delegate* unmanaged[Cdecl]<VkDevice, VkMicromapVersionInfoEXT*, VkAccelerationStructureCompatibilityKHR*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkGetDeviceMicromapCompatibilityEXT(PfnVkVoidFunction func)
    {
        // Unchecked reinterpretation of func.Invoke as this three-argument signature.
        return new VkGetDeviceMicromapCompatibilityEXT((delegate* unmanaged[Cdecl]<VkDevice, VkMicromapVersionInfoEXT*, VkAccelerationStructureCompatibilityKHR*, void>)func.Invoke);
    }
}

#pragma warning restore 1591
