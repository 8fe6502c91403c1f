using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using CommunityToolkit.HighPerformance;

namespace Ellatix.Numerics;

/// <summary>
/// Represents a vector of two <see cref="uint"/> components.
/// </summary>
[Vec2]
public partial struct uint2 : ISpanFormattable, IUtf8SpanFormattable, IComparable
{
    /// <summary>
    /// Copies the contents of this structure into the specified <paramref name="destination"/> span.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<uint> destination)
    {
        // This check must stay ahead of the raw write below, which does no bounds checking of its
        // own. An empty or one-element span would otherwise be overrun. A longer span is accepted,
        // and only its first two elements are written.
        if (destination.Length < ComponentCount)
            throw new ArgumentException($"Length must be at least {ComponentCount}.", nameof(destination));

        // Stores both components in one unaligned write of sizeof(uint2) bytes. This puts X in
        // destination[0] and Y in destination[1] only because the struct lays out X then Y with no
        // gap.
        Unsafe.WriteUnaligned(ref Unsafe.As<uint, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    /// <summary>
    /// Attempts to copy the contents of this structure into the specified <paramref name="destination"/> span.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<uint> destination)
    {
        // Same length rule as CopyTo, but a short span gives false instead of an exception, and
        // nothing is written to it.
        if (destination.Length < ComponentCount)
            return false;

        // Same single write as CopyTo. It relies on the same X-then-Y layout.
        Unsafe.WriteUnaligned(ref Unsafe.As<uint, byte>(ref MemoryMarshal.GetReference(destination)), this);
        return true;
    }

    /// <inheritdoc />
    public override readonly int GetHashCode() => HashCode.Combine(X, Y);

    /// <summary>
    /// Indicates whether this instance is equal to <paramref name="other"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(uint2 other) =>
        X.Equals(other.X) &&
        Y.Equals(other.Y);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj) =>
        obj is uint2 other && Equals(other);

    /// <summary>
    /// Determines whether two specified <see cref="uint2"/> values have the same value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(uint2 a, uint2 b) =>
        a.X == b.X &&
        a.Y == b.Y;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(uint2 a, uint2 b) => !(a == b);

    /// <inheritdoc />
    public override readonly string ToString() => ToString("G", CultureInfo.CurrentCulture);

    /// <inheritdoc />
    public readonly string ToString(string? format) => ToString(format, CultureInfo.CurrentCulture);

    /// <inheritdoc />
    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // The separator is the provider's number group separator, and a null provider falls back
        // to the current culture. Under the invariant culture, X = 3 and Y = 4 give "<3, 4>". A
        // culture whose group separator is "." gives "<3. 4>".
        var separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        // The format string is applied to each component on its own. For example, "X" with X = 255
        // and Y = 16 gives "<FF, 10>".
        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}>";
    }

    /// <inheritdoc />
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, [StringSyntax(StringSyntaxAttribute.NumericFormat)] ReadOnlySpan<char> format, IFormatProvider? provider) =>
        StringHelpers.TryFormat<uint2, uint>(in this, destination, out charsWritten, format, provider);

    /// <inheritdoc />
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, [StringSyntax(StringSyntaxAttribute.NumericFormat)] ReadOnlySpan<char> format, IFormatProvider? provider) =>
        StringHelpers.TryFormat<uint2, uint>(in this, destination, out bytesWritten, format, provider);

    /// <summary>
    /// Parses the specified <paramref name="s"/> string.
    /// </summary>
    public static uint2 Parse(string s, IFormatProvider? provider)
    {
        // The null check must come before AsSpan, because AsSpan on a null string yields an empty
        // span. Null would then fail as a FormatException instead of an ArgumentNullException.
        ArgumentNullException.ThrowIfNull(s);
        // NumberStyles.Integer allows leading and trailing white space and a leading sign around
        // each number.
        return Parse(s.AsSpan(), NumberStyles.Integer, provider);
    }

    /// <summary>
    /// Parses the specified <paramref name="s"/> character span.
    /// </summary>
    public static uint2 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null) =>
        Parse(s, NumberStyles.Integer, provider);

    /// <summary>
    /// Parses the specified <paramref name="s"/> string.
    /// </summary>
    public static uint2 Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        // Same reason as the other string overload: without this, null would surface as a
        // FormatException.
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), style, provider);
    }

    /// <summary>
    /// Parses the specified <paramref name="s"/> character span.
    /// </summary>
    public static uint2 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // The exception message quotes the rejected input as given.
        if (!TryParse(s, style, provider, out var result))
            throw new FormatException($"'{s}' is not in a valid {nameof(uint2)} format.");

        return result;
    }

    /// <summary>
    /// Attempts to parse the specified <paramref name="s"/> string.
    /// </summary>
    public static bool TryParse(
        [NotNullWhen(true)] string? s,
        IFormatProvider? provider,
        out uint2 result)
        => TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);

    /// <summary>
    /// Attempts to parse the specified <paramref name="s"/> character span.
    /// </summary>
    public static bool TryParse(
        ReadOnlySpan<char> s,
        IFormatProvider? provider,
        out uint2 result)
        => TryParse(s, NumberStyles.Integer, provider, out result);

    /// <summary>
    /// Attempts to parse the specified <paramref name="s"/> string using the given <paramref name="style"/>.
    /// </summary>
    public static bool TryParse(
        [NotNullWhen(true)] string? s,
        NumberStyles style,
        IFormatProvider? provider,
        out uint2 result)
        => TryParse(s.AsSpan(), style, provider, out result);

    /// <summary>
    /// Attempts to parse the specified <paramref name="s"/> character span using the given <paramref name="style"/>.
    /// </summary>
    public static bool TryParse(
        ReadOnlySpan<char> s,
        NumberStyles style,
        IFormatProvider? provider,
        out uint2 result)
    {
        // Every Parse and TryParse overload ends here, so the accepted text syntax is decided only
        // by StringHelpers.TryParse. The string overloads pass null as an empty span.
        return StringHelpers.TryParse<uint2, uint>(s, style, provider, out result);
    }

    /// <summary>
    /// Gets the size in bytes of a single component.
    /// </summary>
    public static int ComponentSize => sizeof(uint);

    /// <summary>
    /// Gets the number of components.
    /// </summary>
    public static int ComponentCount => 2;

    /// <summary>
    /// Explicit implementation for generic code over IVector2. It reads and writes the same X field
    /// as the public member, so both views stay in step.
    /// </summary>
    uint IVector2<uint2, uint>.X { readonly get => X; set => X = value; }

    /// <summary>
    /// Same forwarding as above, for Y.
    /// </summary>
    uint IVector2<uint2, uint>.Y { readonly get => Y; set => Y = value; }
    
    /// <summary>
    /// Initializes a new instance of the <see cref="uint2"/> struct.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public uint2(uint x, uint y)
    {
        X = x;
        Y = y;
    }
    
    /// <summary>
    /// Initializes a new instance of the <see cref="uint2"/> struct.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public uint2(uint xy) : this(xy, xy) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="uint2"/> struct.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public uint2(ReadOnlySpan<uint> span)
    {
        // Spans longer than two are accepted, and only the first two elements are read. Anything
        // shorter throws before the unaligned read, which has no bounds check.
        if (span.Length < ComponentCount)
            throw new ArgumentOutOfRangeException(nameof(span), $"Length must be at least {ComponentCount}.");

        // One unaligned read of sizeof(uint2) bytes: span[0] becomes X and span[1] becomes Y. This
        // holds only because the struct lays out X then Y.
        this = Unsafe.ReadUnaligned<uint2>(
            ref Unsafe.As<uint, byte>(ref MemoryMarshal.GetReference(span))
        );
    }

    /// <summary>
    /// Generic creation through IComponentTuple goes through the span constructor, so it keeps the
    /// same minimum-length rule and throws the same exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static uint2 IComponentTuple<uint2, uint>.Create(ReadOnlySpan<uint> span) => new(span);

    /// <summary>
    /// Returns the length of this instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float Length() => (float)double.Sqrt(((double)X * X) + ((double)Y * Y));

    /// <summary>
    /// Returns the squared length of this instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly uint LengthSquared() => Dot(this, this);

    /// <summary>
    /// Returns the distance between two vectors.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Distance(uint2 a, uint2 b) =>
        (float)double.Sqrt(
            (((double)a.X - b.X) * ((double)a.X - b.X)) +
            (((double)a.Y - b.Y) * ((double)a.Y - b.Y))
        );

    /// <summary>
    /// Returns the dot product of two vectors.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint Dot(uint2 a, uint2 b) =>
        a.X * b.X +
        a.Y * b.Y;
}
