/*
 * Wraps an unmanaged Cdecl function pointer that returns nothing. It takes a VkCommandBuffer, an
 * int, a VkMicromapEXT pointer, a VkQueryType, a VkQueryPool and a second int.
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
/// See https://www.khronos.org/registry/vulkan/specs/1.0-wsi_extensions/xml/vkspec.xml#VkCmdWriteMicromapsPropertiesEXT for API reference.
/// </summary>
public readonly struct VkCmdWriteMicromapsPropertiesEXT
{
    /// <summary>
    /// The first int comes right before the VkMicromapEXT pointer. The array behind that pointer is
    /// caller-owned and must stay valid while native code reads it.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkMicromapEXT*, VkQueryType, VkQueryPool, int, void> Invoke;

    public unsafe VkCmdWriteMicromapsPropertiesEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkMicromapEXT*, VkQueryType, VkQueryPool, int, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdWriteMicromapsPropertiesEXT(PfnVkVoidFunction func)
    {
        // Unchecked cast: nothing confirms that the loaded entry takes these six parameters in
        // this order.
        return new VkCmdWriteMicromapsPropertiesEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkMicromapEXT*, VkQueryType, VkQueryPool, int, void>)func.Invoke);
    }
}

#pragma warning restore 1591
