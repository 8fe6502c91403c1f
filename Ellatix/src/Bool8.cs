/*
 * Bool8 is the one-byte form of Bool32: a stored value of 0 is false and any other is true. It
 * converts implicitly to and from bool, and it formats by way of AsBool.
 */
using ISpanFormattable = global::System.ISpanFormattable;
using IUtf8SpanFormattable = global::System.IUtf8SpanFormattable;
using Unsafe = System.Runtime.CompilerServices.Unsafe;

using Ellatix.Extensions.Bcl;

namespace Ellatix;

public struct Bool8 : IUtf8SpanFormattable, ISpanFormattable
{
    readonly byte _value;

    /// <summary>
    /// The constructor only ever stores 0 or 1.
    /// </summary>
    public Bool8(bool value) => _value = (byte)(value ? 1 : 0);

    public static implicit operator bool(Bool8 b) => b._value != 0;
    public static implicit operator Bool8(bool b) => new(b);

    bool AsBool => _value != 0;

    public override string ToString() => AsBool.ToString();
    /// <summary>
    /// The format argument is dropped, and only formatProvider is used.
    /// </summary>
    public string ToString(string format, IFormatProvider formatProvider) => AsBool.ToString(formatProvider);

    public bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format = default, IFormatProvider provider = null)
        => Ellatix.Extensions.BoolExtensions.TryFormat(AsBool, destination, out charsWritten, format);
    public bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format = default, IFormatProvider provider = null)
        => Ellatix.Extensions.BoolExtensions.TryFormat(this.AsBool, destination, out bytesWritten, format);
}
