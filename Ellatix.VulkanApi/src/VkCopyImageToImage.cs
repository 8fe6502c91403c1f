/*
 * Typed Cdecl function pointer that takes a VkDevice and a VkCopyImageToImageInfo pointer. Unlike
 * the command-buffer wrappers above, it returns a VkResult.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCopyImageToImage(delegate* unmanaged[Cdecl]<VkDevice, VkCopyImageToImageInfo*, VkResult> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkCopyImageToImageInfo*, VkResult> Invoke = handle;

    /// <summary>
    /// The VkResult is handed back untouched, so callers must check it themselves.
    /// </summary>
    public static explicit operator VkCopyImageToImage(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkDevice, VkCopyImageToImageInfo*, VkResult>)func.Invoke);
}
