/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkDevice, a
 * VkAccelerationStructureBuildTypeKHR value, a VkMicromapBuildInfoEXT pointer and a
 * VkMicromapBuildSizesInfoEXT pointer.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkGetMicromapBuildSizesEXT for API reference.
/// </summary>
public readonly struct VkGetMicromapBuildSizesEXT
{
    /// <summary>
    /// The build type goes by value, while both info structs are reached through caller-owned
    /// pointers. The call returns nothing, so any sizes come back through the
    /// VkMicromapBuildSizesInfoEXT memory.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkAccelerationStructureBuildTypeKHR, VkMicromapBuildInfoEXT*, VkMicromapBuildSizesInfoEXT*, void> Invoke;

    public unsafe VkGetMicromapBuildSizesEXT(delegate* unmanaged[Cdecl]<VkDevice, VkAccelerationStructureBuildTypeKHR, VkMicromapBuildInfoEXT*, VkMicromapBuildSizesInfoEXT*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkGetMicromapBuildSizesEXT(PfnVkVoidFunction func)
    {
        // No check confirms that the loaded entry takes these four parameters.
        return new VkGetMicromapBuildSizesEXT((delegate* unmanaged[Cdecl]<VkDevice, VkAccelerationStructureBuildTypeKHR, VkMicromapBuildInfoEXT*, VkMicromapBuildSizesInfoEXT*, void>)func.Invoke);
    }
}

#pragma warning restore 1591
