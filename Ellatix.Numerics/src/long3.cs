using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using CommunityToolkit.HighPerformance;

namespace Ellatix.Numerics;

public partial struct long3 : IVector3<long3, long>, IComponentTuple<long3, long>, ISpanFormattable, IUtf8SpanFormattable
{
    /// <summary>
    /// Copies the components of the vector to the specified span.
    /// </summary>
    /// <param name="destination">The span that receives the components.</param>
    /// <exception cref="System.ArgumentException">The length of destination is less than the required count.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<long> destination)
    {
        // ComponentCount is 3, so the destination must hold at least three longs. Elements after
        // the third are left untouched.
        if (destination.Length < ComponentCount)
        {
            // A short span throws ArgumentException here, while the span constructor throws
            // ArgumentOutOfRangeException for the same condition.
            throw new ArgumentException("Length must be at least 3.", nameof(destination));
        }

        // Writes the whole struct as one unaligned 24-byte store, so the span receives X, Y, Z in
        // declaration order. This relies on the three fields being contiguous with no padding;
        // adding or reordering fields changes what lands in the span.
        Unsafe.WriteUnaligned(ref Unsafe.As<long, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    /// <summary>
    /// Tries to copy the components of the vector to the specified span.
    /// </summary>
    /// <param name="destination">The span that receives the components.</param>
    /// <returns><c>true</c> if the components were copied; <c>false</c> if the span is too short.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<long> destination)
    {
        // A short span returns false before anything is written, so the destination is never
        // partly filled.
        if (destination.Length < ComponentCount)
        {
            return false;
        }

        // This uses the same single 24-byte store as CopyTo, with the same field layout
        // assumption.
        Unsafe.WriteUnaligned(ref Unsafe.As<long, byte>(ref MemoryMarshal.GetReference(destination)), this);
        return true;
    }

    /// <inheritdoc />
    public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z);

    /// <inheritdoc cref="IEquatable{T}.Equals(T)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(long3 other) => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is long3 other && Equals(other);

    /// <summary>Returns whether all components of <paramref name="a" /> and <paramref name="b" /> are equal.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(long3 a, long3 b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(long3 a, long3 b) => !(a == b);

    /// <inheritdoc />
    public override readonly string ToString() => ToString("G", CultureInfo.CurrentCulture);

    /// <summary>Formats the vector using the specified format and the current culture.</summary>
    public readonly string ToString(string? format) => ToString(format, CultureInfo.CurrentCulture);

    /// <inheritdoc cref="IFormattable.ToString(string?, IFormatProvider?)" />
    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // The separator comes from the provider's NumberFormatInfo, and a null provider falls back
        // to the current culture. Under the invariant culture, (1, 2, 3) formats as "<1, 2, 3>".
        // Each component gets the same format string.
        string separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}{separator} {Z.ToString(format, formatProvider)}>";
    }

    /// <inheritdoc cref="ISpanFormattable.TryFormat(Span{char}, out int, ReadOnlySpan{char}, IFormatProvider?)" />
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<long3, long>(this, destination, out charsWritten, format, provider);

    /// <inheritdoc cref="IUtf8SpanFormattable.TryFormat(Span{byte}, out int, ReadOnlySpan{char}, IFormatProvider?)" />
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<long3, long>(this, destination, out bytesWritten, format, provider);

    /// <inheritdoc cref="IParsable{TSelf}.Parse(string, IFormatProvider?)" />
    public static long3 Parse(string s, IFormatProvider? provider)
    {
        // The string overloads reject null here. The span overloads take an empty span and leave
        // it to TryParse to report failure.
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), NumberStyles.Integer, provider);
    }

    /// <inheritdoc cref="ISpanParsable{TSelf}.Parse(ReadOnlySpan{char}, IFormatProvider?)" />
    public static long3 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
        => Parse(s, NumberStyles.Integer, provider);

    /// <inheritdoc cref="INumberBase{TSelf}.Parse(string, NumberStyles, IFormatProvider?)" />
    public static long3 Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        // A null string throws ArgumentNullException, not FormatException.
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), style, provider);
    }

    /// <inheritdoc cref="INumberBase{TSelf}.Parse(ReadOnlySpan{char}, NumberStyles, IFormatProvider?)" />
    public static long3 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // Every parse failure is reported as a FormatException, and the message includes the input
        // text.
        if (!TryParse(s, style, provider, out long3 result))
        {
            throw new FormatException($"'{s}' is not in a valid long3 format.");
        }

        return result;
    }

    /// <inheritdoc cref="IParsable{TSelf}.TryParse(string?, IFormatProvider?, out TSelf)" />
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out long3 result)
        => TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);

    /// <inheritdoc cref="ISpanParsable{TSelf}.TryParse(ReadOnlySpan{char}, IFormatProvider?, out TSelf)" />
    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out long3 result)
        => TryParse(s, NumberStyles.Integer, provider, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryParse(string?, NumberStyles, IFormatProvider?, out TSelf)" />
    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out long3 result)
        => TryParse(s.AsSpan(), style, provider, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryParse(ReadOnlySpan{char}, NumberStyles, IFormatProvider?, out TSelf)" />
    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out long3 result)
        => StringHelpers.TryParse<long3, long>(s, style, provider, out result);

    /// <inheritdoc cref="IComponentTuple{TVector, TComponent}.ComponentSize" />
    public static int ComponentSize => Unsafe.SizeOf<long>();

    /// <inheritdoc cref="IComponentTuple{TVector, TComponent}.ComponentCount" />
    public static int ComponentCount => 3;

    /// <inheritdoc cref="IVector3{TVector, TComponent}.X" />
    public long X;

    /// <inheritdoc cref="IVector3{TVector, TComponent}.Y" />
    public long Y;

    /// <inheritdoc cref="IVector3{TVector, TComponent}.Z" />
    public long Z;

    /// <summary>
    /// The explicit interface properties forward to the public fields, so generic code working
    /// through IVector3 reads and writes the same storage.
    /// </summary>
    long IVector3<long3, long>.X { readonly get => X; set => X = value; }
    long IVector3<long3, long>.Y { readonly get => Y; set => Y = value; }
    long IVector3<long3, long>.Z { readonly get => Z; set => Z = value; }

    /// <summary>
    /// Initializes a new instance of the <see cref="long3"/> struct with the specified components.
    /// </summary>
    /// <param name="x">The x-component of the vector.</param>
    /// <param name="y">The y-component of the vector.</param>
    /// <param name="z">The z-component of the vector.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public long3(long x, long y, long z)
    {
        X = x;
        Y = y;
        Z = z;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="long3"/> struct with the same value for all components.
    /// </summary>
    /// <param name="xyz">The value to use for all components.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public long3(long xyz) : this(xyz, xyz, xyz)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="long3"/> struct with the specified components, plus the specified value.
    /// </summary>
    /// <param name="xy">The x and y-component of the vector.</param>
    /// <param name="z">The z-component of the vector.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public long3(long2 xy, long z) : this(xy.X, xy.Y, z)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="long3"/> struct with the specified span values.
    /// </summary>
    /// <param name="span">A span that contains the values to assign to the components.</param>
    /// <exception cref="System.ArgumentOutOfRangeException">The length of span is less than the required count.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public long3(ReadOnlySpan<long> span)
    {
        // Only the first three elements are read; any longer span is accepted and the rest is
        // ignored.
        if (span.Length < ComponentCount)
        {
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 3.");
        }

        // Loads the first three longs as one unaligned 24-byte read straight into this. It depends
        // on the same contiguous X, Y, Z layout as CopyTo.
        this = Unsafe.ReadUnaligned<long3>(in Unsafe.As<long, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <summary>
    /// Generic code building a vector through IComponentTuple goes through the span constructor, so
    /// it gets the same length check.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static long3 IComponentTuple<long3, long>.Create(ReadOnlySpan<long> span) => new(span);

    /// <summary>
    /// Unit vectors are created fresh on each access, so callers can mutate the result without
    /// affecting later reads.
    /// </summary>
    public static long3 UnitX => new(1, 0, 0);
    public static long3 UnitY => new(0, 1, 0);
    public static long3 UnitZ => new(0, 0, 1);

    /// <summary>Gets or sets the component at the specified index.</summary>
    /// <param name="index">The index of the component to access. Use 0 for the first component, 1 for the second component, and 2 for the third component.</param>
    /// <returns>The value of the component at the specified index.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when <paramref name="index"/> is less than zero or greater than two.</exception>
    public long this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // Casting to uint folds the negative case into one comparison: -1 becomes 4294967295,
            // which is not below 3.
            if ((uint)index >= ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            // Offsets from X by index longs, which is valid only because Y and Z follow X in
            // memory. The bounds check above must stay ahead of this line, or an out-of-range
            // index reads past the struct.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            // The setter repeats the getter's check so that a write can never land outside the
            // three fields.
            if ((uint)index >= ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            // Writes through a reference offset from X, so index 2 stores into Z.
            Unsafe.Add(ref X, index) = value;
        }
    }

    /// <summary>
    /// Deconstructs the vector into its individual components.
    /// </summary>
    public readonly void Deconstruct(out long x, out long y, out long z)
        => (x, y, z) = (X, Y, Z);

    /// <summary>
    /// Returns the reference to <see cref="long3"/> as a <see cref="Span{T}"/> of <see cref="long"/>.
    /// </summary>
    /// <returns>The reference to <see cref="long3"/> as a <see cref="Span{T}"/> of <see cref="long"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<long> AsSpan()
        => MemoryMarshal.CreateSpan(ref Unsafe.As<long3, long>(ref this), 3);

    /// <summary>
    /// Returns the reference to <see cref="long3"/> as a <see cref="ReadOnlySpan{T}"/> of <see cref="long"/>.
    /// </summary>
    /// <returns>The reference to <see cref="long3"/> as a <see cref="ReadOnlySpan{T}"/> of <see cref="long"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<long> AsReadOnlySpan()
        => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<long3, long>(ref Unsafe.AsRef(in this)), 3);

    /// <inheritdoc cref="IVector2{TVector, TScalar}.Length"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly double Length()
        => double.Sqrt((double)X * X + (double)Y * Y + (double)Z * Z);

    /// <inheritdoc cref="IVector2{TVector, TScalar}.LengthSquared"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly long LengthSquared() => Dot(this, this);

    /// <inheritdoc cref="IVector2{TVector, TScalar}.Distance(TVector, TVector)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double Distance(long3 a, long3 b)
        => double.Sqrt(((double)a.X - b.X) * ((double)a.X - b.X)
                     + ((double)a.Y - b.Y) * ((double)a.Y - b.Y)
                     + ((double)a.Z - b.Z) * ((double)a.Z - b.Z));

    /// <inheritdoc cref="IVector2{TVector, TScalar}.DistanceSquared(TVector, TVector)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long DistanceSquared(long3 a, long3 b) => (a.X - b.X) * (a.X - b.X)
                                                          + (a.Y - b.Y) * (a.Y - b.Y)
                                                          + (a.Z - b.Z) * (a.Z - b.Z);

    /// <inheritdoc cref="IVector3{TVector, TScalar}.Dot"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long Dot(long3 a, long3 b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

    /// <inheritdoc cref="IVector3{TVector, TScalar}.Cross(TVector, TVector)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 Cross(long3 a, long3 b) => new(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
}
