/*
 * Gives the three-component sbyte vector span copying, value equality, text formatting and
 * parsing. CopyTo and TryCopyTo check that the destination holds ComponentCount elements, then
 * write the struct's bytes in a single unaligned store starting at its first element. ToString
 * builds "<x, y, z>" by formatting each component with the same format and provider. The span and
 * UTF-8 TryFormat methods and every TryParse overload hand the work to StringHelpers, typed by
 * sbyte3 and its sbyte component. The Parse and TryParse overloads funnel into the span-and-style
 * TryParse, using NumberStyles.Integer when no style is given, and Parse turns a failed TryParse
 * into a FormatException.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.Numerics;

/// <summary>
/// Represents a 3D vector using sbyte coordinates.
/// </summary>
public partial struct sbyte3 : ISpanFormattable, IFormattable,
    IUtf8SpanFormattable, IComparable
{
    /// <summary>Copies the components into <paramref name="destination"/>; throws if it is too short.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<sbyte> destination)
    {
        // The check must come before the raw write below, since that write has no bounds check of
        // its own and would run past a short span.
        if (destination.Length < ComponentCount) { throw new ArgumentException($"Length must be at least {ComponentCount}.", nameof(destination)); }
        // The sbyte reference is reinterpreted as byte because WriteUnaligned takes a byte
        // reference; the whole struct is stored at once instead of three element writes.
        Unsafe.WriteUnaligned(ref Unsafe.As<sbyte, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    /// <summary>Tries to copy the components into <paramref name="destination"/>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<sbyte> destination)
    {
        // A short destination returns false and leaves the span untouched, instead of throwing as
        // CopyTo does.
        if (destination.Length < ComponentCount) { return false; }
        Unsafe.WriteUnaligned(ref Unsafe.As<sbyte, byte>(ref MemoryMarshal.GetReference(destination)), this);
        return true;
    }

    /// <inheritdoc cref="object.GetHashCode()"/>
    public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z);

    /// <inheritdoc cref="IEquatable{T}.Equals(T)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(sbyte3 other) => (X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z));

    /// <inheritdoc cref="object.Equals(object?)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is sbyte3 other && Equals(other);

    /// <summary>Compares two <see cref="sbyte3"/> values for equality.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(sbyte3 a, sbyte3 b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;

    /// <summary>
    /// Defined as the negation of ==, so any single differing component makes two vectors unequal.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(sbyte3 a, sbyte3 b) => !(a == b);

    /// <inheritdoc cref="object.ToString()"/>
    public override readonly string ToString() => ToString(format: "G", CultureInfo.CurrentCulture);

    /// <inheritdoc cref="IFormattable.ToString(string?, IFormatProvider?)"/>
    public readonly string ToString(string? format) => ToString(format, formatProvider: CultureInfo.CurrentCulture);

    /// <inheritdoc cref="IFormattable.ToString(string?, IFormatProvider?)"/>
    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // The culture's number group separator is used between components, followed by a space;
        // with the invariant culture this gives "<1, -2, 3>".
        var separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        // The format string is applied to each component on its own, so it must be valid for a
        // single sbyte.
        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}{separator} {Z.ToString(format, formatProvider)}>";
    }

    /// <inheritdoc cref="ISpanFormattable.TryFormat(Span{char}, out int, ReadOnlySpan{char}, IFormatProvider?)"/>
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
    {
        // The separator and brackets written here are decided by StringHelpers, not by the
        // ToString method above.
        return StringHelpers.TryFormat<sbyte3, sbyte>(this, destination, out charsWritten, format, provider);
    }

    /// <inheritdoc cref="IUtf8SpanFormattable.TryFormat(Span{byte}, out int, ReadOnlySpan{char}, IFormatProvider?)"/>
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
    {
        return StringHelpers.TryFormat<sbyte3, sbyte>(this, destination, out bytesWritten, format, provider);
    }

    /// <inheritdoc cref="ISpanParsable{T}.Parse(string, IFormatProvider?)"/>
    public static sbyte3 Parse(string s, IFormatProvider? provider)
    {
        // A null string throws ArgumentNullException here, before parsing, rather than a
        // FormatException.
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), NumberStyles.Integer, provider);
    }

    /// <inheritdoc cref="ISpanParsable{T}.Parse(ReadOnlySpan{char}, IFormatProvider?)"/>
    public static sbyte3 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = default)
        => Parse(s, NumberStyles.Integer, provider);

    /// <inheritdoc cref="INumberBase{TSelf}.Parse(string, NumberStyles, IFormatProvider?)"/>
    public static sbyte3 Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), style, provider);
    }

    /// <inheritdoc cref="INumberBase{TSelf}.Parse(ReadOnlySpan{char}, NumberStyles, IFormatProvider?)"/>
    public static sbyte3 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // The failing input text is included in the exception message.
        if (!TryParse(s, style, provider, out var result)) { throw new FormatException($"'{s}' is not in a valid sbyte3 format."); }
        return result;
    }

    /// <inheritdoc cref="ISpanParsable{T}.TryParse(string?, IFormatProvider?, out T)"/>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out sbyte3 result)
    {
        // A null string becomes an empty span through AsSpan, so null reaches the parser as empty
        // input instead of throwing.
        return TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);
    }

    /// <inheritdoc cref="ISpanParsable{T}.TryParse(ReadOnlySpan{char}, IFormatProvider?, out T)"/>
    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out sbyte3 result)
    {
        return TryParse(s, NumberStyles.Integer, provider, out result);
    }

    /// <inheritdoc cref="INumberBase{TSelf}.TryParse(string?, NumberStyles, IFormatProvider?, out TSelf)"/>
    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out sbyte3 result)
    {
        return TryParse(s.AsSpan(), style, provider, out result);
    }

    /// <inheritdoc cref="INumberBase{TSelf}.TryParse(ReadOnlySpan{char}, NumberStyles, IFormatProvider?, out TSelf)"/>
    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out sbyte3 result)
    {
        // All Parse and TryParse overloads end here, so any change to the accepted text format
        // belongs in StringHelpers.
        return StringHelpers.TryParse<sbyte3, sbyte>(s, style, provider, out result);
    }
}
