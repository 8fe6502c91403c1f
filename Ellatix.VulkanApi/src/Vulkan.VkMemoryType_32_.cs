/*
 * Stores 32 VkMemoryType values in place, with a span view over all of them.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[InlineArray(32)]
public struct VkMemoryType_32
{
    public VkMemoryType Items;

    /// <summary>
    /// The span points into this struct's own storage, so writes through it change the struct, and
    /// it must not outlive the struct; its length, 32, matches the InlineArray count.
    /// </summary>
    [UnscopedRef]
    public Span<VkMemoryType> AsSpan() => MemoryMarshal.CreateSpan(ref Items, 32);
}
