/*
 * Stores a Cdecl function pointer that returns a VkResult. It takes a VkDevice, a create-info
 * pointer, a VkAllocationCallbacks pointer and an output VkPrivateDataSlot pointer.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreatePrivateDataSlot(delegate* unmanaged[Cdecl]<VkDevice, VkPrivateDataSlotCreateInfo*, VkAllocationCallbacks*, VkPrivateDataSlot*, VkResult> handle)
{
    /// <summary>
    /// The new slot comes back through the last pointer argument, so that pointer must address
    /// writable storage. The result code says whether the slot was written.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkPrivateDataSlotCreateInfo*, VkAllocationCallbacks*, VkPrivateDataSlot*, VkResult> Invoke = handle;

    /// <summary>
    /// Pairs with VkDestroyPrivateDataSlot, which takes the slot by value.
    /// </summary>
    public static explicit operator VkCreatePrivateDataSlot(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkDevice, VkPrivateDataSlotCreateInfo*, VkAllocationCallbacks*, VkPrivateDataSlot*, VkResult>)func.Invoke);
}
