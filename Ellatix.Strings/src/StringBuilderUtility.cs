using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text;

namespace Ellatix.Strings;

internal static class StringBuilderUtility
{
    // Array.MaxLength - 1
    public const int ArrayMaxUsableLength = 2147483590;

    /// <summary>
    ///     Type reinterpretation to provide a span of character elements
    ///     from a <c>where TChar : unmanaged</c> span.
    /// </summary>
    /// <param name="value">A span of any unmanaged type.</param>
    /// <returns>
    ///     The same memory reinterpreted as a span of character elements.
    /// </returns>
    public static Span<byte> AsChar8<TChar>(this Span<TChar> value) where TChar : unmanaged, IBinaryInteger<TChar>
        => Unsafe.BitCast<Span<TChar>, Span<byte>>(value);

    /// <inheritdoc cref="AsChar8{TChar}(System.Span{TChar})" />
    public static Span<char> AsChar16<TChar>(this Span<TChar> value) where TChar : unmanaged, IBinaryInteger<TChar>
        => Unsafe.BitCast<Span<TChar>, Span<char>>(value);

    /// <inheritdoc cref="AsChar8{TChar}(System.Span{TChar})" />
    public static ReadOnlySpan<byte> AsChar8<TChar>(this ReadOnlySpan<TChar> value) where TChar : unmanaged, IBinaryInteger<TChar>
        => Unsafe.BitCast<ReadOnlySpan<TChar>, ReadOnlySpan<byte>>(value);

    /// <inheritdoc cref="AsChar8{TChar}(System.Span{TChar})" />
    public static ReadOnlySpan<char> AsChar16<TChar>(this ReadOnlySpan<TChar> value) where TChar : unmanaged, IBinaryInteger<TChar>
        => Unsafe.BitCast<ReadOnlySpan<TChar>, ReadOnlySpan<char>>(value);

    /// <summary>
    ///     Creates a string from the span, decoding UTF-8 when the elements are bytes.
    /// </summary>
    public static string ToString16<TChar>(this ReadOnlySpan<TChar> value) where TChar : unmanaged, IBinaryInteger<TChar>
        => typeof(TChar) == typeof(byte)
            ? Utf8.GetString(value.AsChar8())
            : value.AsChar16().ToString();
}
