/*
 * Holds a Cdecl function pointer over a VkDevice and a VkCopyImageToMemoryInfo pointer that
 * returns a VkResult.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCopyImageToMemory(delegate* unmanaged[Cdecl]<VkDevice, VkCopyImageToMemoryInfo*, VkResult> handle)
{
    /// <summary>
    /// Failure is reported only through the returned VkResult, and this wrapper throws nothing on
    /// its own.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkCopyImageToMemoryInfo*, VkResult> Invoke = handle;

    public static explicit operator VkCopyImageToMemory(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkDevice, VkCopyImageToMemoryInfo*, VkResult>)func.Invoke);
}
