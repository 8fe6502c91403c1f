/*
 * Holds a Cdecl function pointer over a VkDevice, a VkPrivateDataSlot value and a
 * VkAllocationCallbacks pointer, returning nothing.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkDestroyPrivateDataSlot(delegate* unmanaged[Cdecl]<VkDevice, VkPrivateDataSlot, VkAllocationCallbacks*, void> handle)
{
    /// <summary>
    /// The allocation-callbacks argument has the same type as in VkCreatePrivateDataSlot, so the
    /// same pointer can be passed to both.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkPrivateDataSlot, VkAllocationCallbacks*, void> Invoke = handle;

    public static explicit operator VkDestroyPrivateDataSlot(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkDevice, VkPrivateDataSlot, VkAllocationCallbacks*, void>)func.Invoke);
}
