/*
 * Holds a Cdecl function pointer that takes a VkDevice and a VkMemoryUnmapInfo pointer and returns
 * a VkResult.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkUnmapMemory2(delegate* unmanaged[Cdecl]<VkDevice, VkMemoryUnmapInfo*, VkResult> handle)
{
    /// <summary>
    /// Counterpart of VkMapMemory2: once this call succeeds, any address that call produced should
    /// be treated as gone.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkMemoryUnmapInfo*, VkResult> Invoke = handle;

    public static explicit operator VkUnmapMemory2(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkDevice, VkMemoryUnmapInfo*, VkResult>)func.Invoke);
}
