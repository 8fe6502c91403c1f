/*
 * Wraps a Cdecl function pointer that takes a VkCommandBuffer, an int, a VkEvent pointer and a
 * VkDependencyInfo pointer and returns nothing.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdWaitEvents2(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkEvent*, VkDependencyInfo*, void> handle)
{
    /// <summary>
    /// Two pointer arguments follow the int, so the memory behind both must stay pinned or
    /// unmanaged during the call.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkEvent*, VkDependencyInfo*, void> Invoke = handle;

    public static explicit operator VkCmdWaitEvents2(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkEvent*, VkDependencyInfo*, void>)func.Invoke);
}
