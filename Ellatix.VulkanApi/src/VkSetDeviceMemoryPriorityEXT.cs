/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkDevice, a VkDeviceMemory and a float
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkSetDeviceMemoryPriorityEXT for API reference.
/// </summary>
public readonly struct VkSetDeviceMemoryPriorityEXT
{
    /// <summary>
    /// All three arguments go by value. The wrapper applies no range check to the float, so any
    /// value reaches native code unchanged.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, float, void> Invoke;

    public unsafe VkSetDeviceMemoryPriorityEXT(delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, float, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkSetDeviceMemoryPriorityEXT(PfnVkVoidFunction func)
    {
        // Builds the wrapper from func.Invoke only, cast without checking the loaded entry's
        // signature.
        return new VkSetDeviceMemoryPriorityEXT((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemory, float, void>)func.Invoke);
    }
}

#pragma warning restore 1591
