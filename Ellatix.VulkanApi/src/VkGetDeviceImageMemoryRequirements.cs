/*
 * Wraps a Cdecl pointer to a function that takes a VkDevice, a VkDeviceImageMemoryRequirements
 * pointer and a VkMemoryRequirements2 pointer, with no result.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetDeviceImageMemoryRequirements(delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageMemoryRequirements*, VkMemoryRequirements2*, void> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageMemoryRequirements*, VkMemoryRequirements2*, void> Invoke = handle;

    /// <summary>
    /// Matches the buffer variant except for the type of the second pointer.
    /// </summary>
    public static explicit operator VkGetDeviceImageMemoryRequirements(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageMemoryRequirements*, VkMemoryRequirements2*, void>)func.Invoke);
}
