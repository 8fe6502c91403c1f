/*
 * Function-pointer wrapper for a Cdecl call that takes a VkCommandBuffer and a VkCullModeFlags
 * value and returns nothing.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetCullMode(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCullModeFlags, void> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCullModeFlags, void> Invoke = handle;

    /// <summary>
    /// Retyping func.Invoke is unchecked, so a pointer loaded for a different command would be
    /// called with the wrong arguments.
    /// </summary>
    public static explicit operator VkCmdSetCullMode(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCullModeFlags, void>)func.Invoke);
}
