using System.Diagnostics.CodeAnalysis;
using System.Numerics;

namespace Ellatix.Strings;

/// <summary>Span-backed operations are strictly zero-allocation; the product must fit the destination.</summary>
public static class CharSpanExtensions
{
    /// <summary>
    /// The whole span becomes storage, and its last element is reserved, so a span of 10 holds 9
    /// elements.
    /// </summary>
    public static ValueStringBuilder<byte> ToStringBuilder(this Span<byte> value)
        => new(value);

    public static ValueStringBuilder<char> ToStringBuilder(this Span<char> value)
        => new(value);
}
