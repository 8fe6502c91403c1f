/*
 * Holds a Cdecl pointer to a function that takes a VkCommandBuffer and a Bool32 flag and has a
 * void result.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetRasterizerDiscardEnable(delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> Invoke = handle;

    /// <summary>
    /// Like every wrapper in this set, it can be made from a loaded pointer only through this
    /// explicit operator, which performs no check.
    /// </summary>
    public static explicit operator VkCmdSetRasterizerDiscardEnable(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void>)func.Invoke);
}
