/*
 * Wraps a Cdecl native function that takes a VkDevice and a VkCopyMemoryToImageInfo pointer and
 * returns a VkResult, converted from a PfnVkVoidFunction.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCopyMemoryToImage(delegate* unmanaged[Cdecl]<VkDevice, VkCopyMemoryToImageInfo*, VkResult> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkCopyMemoryToImageInfo*, VkResult> Invoke = handle;

    /// <summary>
    /// Mirror of VkCopyImageToMemory, differing only in the info pointer type.
    /// </summary>
    public static explicit operator VkCopyMemoryToImage(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkDevice, VkCopyMemoryToImageInfo*, VkResult>)func.Invoke);
}
