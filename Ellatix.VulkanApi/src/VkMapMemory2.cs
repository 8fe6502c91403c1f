/*
 * Wraps a Cdecl function pointer that takes a VkDevice, a VkMemoryMapInfo pointer and a void** for
 * the mapped address, and returns a VkResult.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkMapMemory2(delegate* unmanaged[Cdecl]<VkDevice, VkMemoryMapInfo*, void**, VkResult> handle)
{
    /// <summary>
    /// The void** must point to writable storage, and its contents are meaningful only when the
    /// VkResult reports success.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkMemoryMapInfo*, void**, VkResult> Invoke = handle;

    public static explicit operator VkMapMemory2(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkDevice, VkMemoryMapInfo*, void**, VkResult>)func.Invoke);
}
