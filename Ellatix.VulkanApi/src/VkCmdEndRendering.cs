/*
 * The smallest signature in the set: a Cdecl function pointer that takes only a VkCommandBuffer
 * and returns nothing, retyped from a PfnVkVoidFunction.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdEndRendering(delegate* unmanaged[Cdecl]<VkCommandBuffer, void> handle)
{
    /// <summary>
    /// A null Invoke, as in a default instance, must not be called.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, void> Invoke = handle;

    public static explicit operator VkCmdEndRendering(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, void>)func.Invoke);
}
