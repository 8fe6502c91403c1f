/*
 * Holds a Cdecl function pointer over a VkCommandBuffer, a VkEvent value and a VkDependencyInfo
 * pointer, returning nothing, obtained from a PfnVkVoidFunction.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetEvent2(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkDependencyInfo*, void> handle)
{
    /// <summary>
    /// The event goes by value while the dependency info goes by pointer, in the order given by the
    /// type arguments.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkDependencyInfo*, void> Invoke = handle;

    public static explicit operator VkCmdSetEvent2(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkDependencyInfo*, void>)func.Invoke);
}
