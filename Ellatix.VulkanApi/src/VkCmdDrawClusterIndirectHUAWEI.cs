/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkCommandBuffer, a VkBuffer and a
 * ByteSize64 value and returns nothing.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdDrawClusterIndirectHUAWEI for API reference.
/// </summary>
public readonly struct VkCmdDrawClusterIndirectHUAWEI
{
    /// <summary>
    /// ByteSize64 crosses the native boundary by value. Its layout must match what the native entry
    /// expects for that argument.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, void> Invoke;

    public unsafe VkCmdDrawClusterIndirectHUAWEI(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdDrawClusterIndirectHUAWEI(PfnVkVoidFunction func)
    {
        // Only func.Invoke is read from the PfnVkVoidFunction. The result holds that pointer cast
        // to this three-argument signature.
        return new VkCmdDrawClusterIndirectHUAWEI((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, void>)func.Invoke);
    }
}

#pragma warning restore 1591
