namespace Ellatix.VulkanApi;

/// <summary>
/// Represents an array of <see cref="ByteSize64"/> with 16 items.
/// </summary>
[InlineArray(16)]
public struct ByteSize64_16
{
    /// <summary>
    /// The first item of this array. E.g.: 'b' for uint32_t b[2].
    /// </summary>
    public ByteSize64 Items;

    [UnscopedRef]
    public Span<ByteSize64> AsSpan() => MemoryMarshal.CreateSpan(ref Items, 16);
}
