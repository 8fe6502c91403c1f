/*
 * Holds a Cdecl function pointer that returns nothing. It takes a VkDevice, a
 * VkDeviceImageMemoryRequirements pointer, an int pointer and a VkSparseImageMemoryRequirements2
 * pointer.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetDeviceImageSparseMemoryRequirements(delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageMemoryRequirements*, int*, VkSparseImageMemoryRequirements2*, void> handle)
{
    /// <summary>
    /// The int pointer and the element pointer form a count-and-array pair. In Vulkan's usual
    /// pattern, a call with a null array returns the count, then a second call fills that many
    /// elements.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageMemoryRequirements*, int*, VkSparseImageMemoryRequirements2*, void> Invoke = handle;

    public static explicit operator VkGetDeviceImageSparseMemoryRequirements(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageMemoryRequirements*, int*, VkSparseImageMemoryRequirements2*, void>)func.Invoke);
}
