/*
 * Stores a Cdecl function pointer that takes a VkCommandBuffer and a Bool32 flag and returns
 * nothing, converted from a PfnVkVoidFunction.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetDepthBiasEnable(delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> handle)
{
    /// <summary>
    /// The flag is passed as the Bool32 type, not as a C# bool.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> Invoke = handle;

    public static explicit operator VkCmdSetDepthBiasEnable(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void>)func.Invoke);
}
