using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;

namespace Ellatix.Numerics;

/// <summary>
/// Represents a vector with four <see langword="double"/> components.
/// </summary>
/// <seealso cref="IComparable" />
/// <seealso cref="ISpanFormattable" />
/// <seealso cref="IFormattable" />
/// <seealso cref="IUtf8SpanFormattable" />
/// <seealso cref="IBinaryNumber{TSelf}" />
/// <seealso cref="IBitwiseOperators{TSelf, TOther, TResult}" />
/// <seealso cref="IFloatingPointIeee754{TSelf}" />
public partial struct double4
    : IVector4<double4, double>, ISpanFormattable, IFormattable, IUtf8SpanFormattable, IComparable
{
    /// <summary>
    /// Deconstructs the vector into its individual components.
    /// </summary>
    /// <param name="x">The value of the <see cref="X"/> component.</param>
    /// <param name="y">The value of the <see cref="Y"/> component.</param>
    /// <param name="z">The value of the <see cref="Z"/> component.</param>
    /// <param name="w">The value of the <see cref="W"/> component.</param>
    public readonly void Deconstruct(out double x, out double y, out double z, out double w)
    {
        x = X;
        y = Y;
        z = Z;
        w = W;
    }

    /// <summary>
    /// Copies the elements of the vector to a <see cref="Span{T}"/>, starting at index 0.
    /// </summary>
    /// <param name="destination">the destination span which the values are copied into.</param>
    /// <exception cref="ArgumentException">If number of elements in <paramref name="destination"/> is not enough.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<double> destination)
    {
        if (destination.Length < ComponentCount)
            throw new ArgumentException($"Length must be at least {ComponentCount}.", nameof(destination));
        // The whole 32-byte struct is written as one unaligned copy, so the span needs no special
        // alignment. The length check above is what keeps the copy inside the span.
        Unsafe.WriteUnaligned(ref Unsafe.As<double, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    /// <summary>
    /// Copies the elements of the vector to a <see cref="Span{T}"/>, starting at index 0.
    /// </summary>
    /// <param name="destination">the destination span which the values are copied into.</param>
    /// <returns>True if the number of elements in <paramref name="destination"/> is at least 4.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<double> destination)
    {
        if (destination.Length < ComponentCount)
            return false;
        // This is the same raw copy as CopyTo, but a short span returns false before anything is
        // written.
        Unsafe.WriteUnaligned(ref Unsafe.As<double, byte>(ref MemoryMarshal.GetReference(destination)), this);
        return true;
    }

    /// <inheritdoc />
    public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z, W);

    /// <summary>
    /// Returns a value that indicates whether this vector and another vector are equal.
    /// </summary>
    /// <param name="other">The other vector.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(double4 other)
        => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z) && W.Equals(other.W);

    /// <summary>
    /// Returns a value that indicates whether this vector and a specified object are equal.
    /// </summary>
    /// <param name="obj">The object to compare with.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj)
        => obj is double4 other && Equals(other);

    /// <summary>
    /// Returns the string representation of the vector using the current culture.
    /// </summary>
    public override readonly string ToString() => ToString("G", CultureInfo.CurrentCulture);

    /// <summary>
    /// Returns the string representation of the vector using the given format and the current culture.
    /// </summary>
    /// <param name="format">The format of the individual components.</param>
    public readonly string ToString(string? format) => ToString(format, CultureInfo.CurrentCulture);

    /// <summary>
    /// Returns the string representation of the vector using the given format and format provider.
    /// </summary>
    /// <param name="format">The format of the individual components.</param>
    /// <param name="formatProvider">The culture-specific formatting information.</param>
    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // The group separator is used between components. Under the invariant culture this gives
        // "<1, 2, 3, 4>".
        string separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        // Every component uses the same format and provider, so "F2" applies to all four.
        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}{separator} {Z.ToString(format, formatProvider)}{separator} {W.ToString(format, formatProvider)}>";
    }

    /// <summary>
    /// Tries to format the vector into the provided span of characters.
    /// </summary>
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<double4, double>(this, destination, out charsWritten, format, provider);

    /// <summary>
    /// Tries to format the vector into the provided span of UTF-8 bytes.
    /// </summary>
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<double4, double>(this, destination, out bytesWritten, format, provider);

    /// <summary>
    /// Parses a string into a vector.
    /// </summary>
    public static double4 Parse(string s, IFormatProvider? provider)
    {
        // The span overload cannot see a null string, and AsSpan on null gives an empty span.
        // Checking here raises ArgumentNullException instead of a FormatException.
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), NumberStyles.Float, provider);
    }

    /// <summary>
    /// Parses a span of characters into a vector.
    /// </summary>
    public static double4 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
        => Parse(s, NumberStyles.Float, provider);

    /// <summary>
    /// Parses a string into a vector using the given number style.
    /// </summary>
    public static double4 Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        // The null check is needed here for the same reason as in the overload above.
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), style, provider);
    }

    /// <summary>
    /// Parses a span of characters into a vector using the given number style.
    /// </summary>
    /// <exception cref="FormatException">If <paramref name="s"/> is not a valid vector.</exception>
    public static double4 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // Parsing failures from every overload end up here. The message echoes the offending
        // input.
        if (!TryParse(s, style, provider, out double4 result))
            throw new FormatException($"'{s}' is not in a valid double4 format.");
        return result;
    }

    /// <summary>
    /// Tries to parse a string into a vector.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out double4 result)
        => TryParse(s.AsSpan(), NumberStyles.Float, provider, out result);

    /// <summary>
    /// Tries to parse a span of characters into a vector.
    /// </summary>
    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out double4 result)
        => TryParse(s, NumberStyles.Float, provider, out result);

    /// <summary>
    /// Tries to parse a string into a vector using the given number style.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out double4 result)
        => TryParse(s.AsSpan(), style, provider, out result);

    /// <summary>
    /// Tries to parse a span of characters into a vector using the given number style.
    /// </summary>
    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out double4 result)
        => StringHelpers.TryParse<double4, double>(s, style, provider, out result);

    /// <summary>
    /// Gets the number of bytes used by a single component (8 bytes for double).
    /// </summary>
    public static int ComponentSize => sizeof(double);

    /// <summary>
    /// Gets the number of components in the vector (4 for a 4-component vector).
    /// </summary>
    public static int ComponentCount => 4;

    /// <summary>
    /// These are explicit interface implementations, so generic code over IVector4 reaches the
    /// fields without clashing with the public X to W members. Each setter writes the field
    /// directly.
    /// </summary>
    double IVector4<double4, double>.X
    {
        readonly get => X;
        set => X = value;
    }

    double IVector4<double4, double>.Y
    {
        readonly get => Y;
        set => Y = value;
    }

    double IVector4<double4, double>.Z
    {
        readonly get => Z;
        set => Z = value;
    }

    double IVector4<double4, double>.W
    {
        readonly get => W;
        set => W = value;
    }

    /// <summary>
    /// Constructs a vector from four managed <see langword="double"/> values.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public double4(double x, double y, double z, double w)
    {
        X = x;
        Y = y;
        Z = z;
        W = w;
    }

    /// <summary>
    /// Constructs a vector whose four components all have the given value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public double4(double xyzw)
        : this(xyzw, xyzw, xyzw, xyzw)
    {
    }

    /// <summary>
    /// Constructs a vector from a three-component vector and a <see cref="W"/> value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public double4(double3 xyz, double w)
        : this(xyz.X, xyz.Y, xyz.Z, w)
    {
    }

    /// <summary>
    /// Constructs a vector from two two-component vectors.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public double4(double2 xy, double2 zw)
        : this(xy.X, xy.Y, zw.X, zw.Y)
    {
    }

    /// <summary>
    /// Constructs a vector from a two-component vector and <see cref="Z"/> and <see cref="W"/> values.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public double4(double2 xy, double z, double w)
        : this(xy.X, xy.Y, z, w)
    {
    }

    /// <summary>
    /// Constructs a vector from four managed <see langword="double"/> values stored in a span.
    /// </summary>
    /// <param name="span">Span of elements to interpret.</param>
    /// <exception cref="ArgumentOutOfRangeException">
    /// If <paramref name="span"/> has an invalid length.
    /// Valid lengths: 4 or more.
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public double4(ReadOnlySpan<double> span)
    {
        if (span.Length < 4)
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 4.");
        // Only the first four elements are read; any extra ones are ignored. The read does not
        // require the span to be aligned.
        this = Unsafe.ReadUnaligned<double4>(in Unsafe.As<double, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <summary>
    /// Generic creation has the same rule as the span constructor: at least four elements,
    /// otherwise ArgumentOutOfRangeException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static double4 IComponentTuple<double4, double>.Create(ReadOnlySpan<double> span) => new(span);

    /// <summary>
    /// Gets a vector with the value (1, 0, 0, 0).
    /// </summary>
    public static double4 UnitX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => new(1d, 0d, 0d, 0d);
    }

    /// <summary>
    /// Gets a vector with the value (0, 1, 0, 0).
    /// </summary>
    public static double4 UnitY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => new(0d, 1d, 0d, 0d);
    }

    /// <summary>
    /// Gets a vector with the value (0, 0, 1, 0).
    /// </summary>
    public static double4 UnitZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => new(0d, 0d, 1d, 0d);
    }

    /// <summary>
    /// Gets a vector with the value (0, 0, 0, 1).
    /// </summary>
    public static double4 UnitW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => new(0d, 0d, 0d, 1d);
    }

    /// <summary>
    /// Gets or sets the component at the specified index.
    /// </summary>
    /// <param name="index">The zero-based index of the component.</param>
    public double this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // The unsigned cast also rejects negative indexes: -1 becomes 4294967295, which is at
            // least 4.
            if ((uint)index >= (uint)ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));
            // Indexing from X relies on Y, Z and W following X in memory, so index 2 reads Z.
            // Unsafe.Add does no bounds check of its own.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            // This check is the only guard before the unchecked write below. Removing it would let
            // a bad index overwrite memory next to the struct.
            if ((uint)index >= (uint)ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));
            Unsafe.Add(ref X, index) = value;
        }
    }

    /// <summary>
    /// Returns a <see cref="Span{T}"/> over this vector, which can then be used to directly access its elements.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<double> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<double4, double>(ref this), 4);

    /// <summary>
    /// Returns a <see cref="ReadOnlySpan{T}"/> over this vector, which can then be used to directly access its elements.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<double> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<double4, double>(ref Unsafe.AsRef(in this)), 4);

    /// <summary>
    /// Computes the length of the vector.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly double Length() => double.Sqrt(LengthSquared());

    /// <summary>
    /// Computes the length squared of the vector.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly double LengthSquared() => Dot(this, this);

    /// <summary>
    /// Computes the Euclidean distance between the two vectors.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double Distance(double4 a, double4 b) => double.Sqrt(DistanceSquared(a, b));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double DistanceSquared(double4 a, double4 b) => (a - b).LengthSquared();

    /// <summary>
    /// Divides by the length, so a zero vector gives NaN components; see NormalizeOrZero.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Normalize(double4 value) => value / value.Length();

    /// <summary>
    /// A zero length returns Zero instead of NaN components.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 NormalizeOrZero(double4 value)
    {
        var length = value.Length();

        if (length == 0)
            return Zero;

        return value / length;
    }

    /// <summary>
    /// Returns the dot product of two vectors.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double Dot(double4 a, double4 b)
    {
        // The four products are summed in order without fused operations. A component above about
        // 1.34e154 squares past double.MaxValue, so the length of (1e200, 0, 0, 0) comes out as
        // infinity.
        return a.X * b.X + a.Y * b.Y + a.Z * b.Z + a.W * b.W;
    }

    /// <summary>
    /// Transforms a vector by a matrix.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 operator *(double4 vector, double4x4 matrix) => Multiply(vector, matrix);

    /// <summary>
    /// Multiplies a row vector by a matrix: the sum of the matrix rows weighted by the components.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Multiply(double4 vector, double4x4 matrix)
        => matrix.X * vector.X + matrix.Y * vector.Y + matrix.Z * vector.Z + matrix.W * vector.W;

    /// <summary>
    /// Transforms a position, extended with <c>z = 0</c> and <c>w = 1</c>, by a matrix.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Transform(double2 position, double4x4 matrix) => Multiply(new double4(position, 0, 1), matrix);

    /// <summary>
    /// Rotates a two-component vector, extended with <c>z = 0</c> and <c>w = 1</c>, by a quaternion.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Transform(double2 value, doubleQuat rotation)
    {
        // The bit cast requires double4 to be exactly four contiguous doubles (32 bytes) in X, Y,
        // Z, W order. Both branches must produce the same value; the check is a constant per
        // machine, so only one branch is kept.
        double4 vector = Vector256.IsHardwareAccelerated
            ? Unsafe.BitCast<Vector256<double>, double4>(Vector256.Create(value.X, value.Y, 0d, 1d))
            : new double4(value, 0d, 1d);
        // The extended vector goes through the same quaternion path as a full four-component
        // input.
        return Transform(vector, rotation);
    }

    /// <summary>
    /// Rotates a three-component vector, extended with <c>w = 1</c>, by a quaternion.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Transform(double3 value, doubleQuat rotation)
    {
        // The same layout rule as the two-component overload applies. W is set to 1 so the vector
        // is treated as a point.
        double4 vector = Vector256.IsHardwareAccelerated
            ? Unsafe.BitCast<Vector256<double>, double4>(Vector256.Create(value.X, value.Y, value.Z, 1d))
            : new double4(value, 1d);
        return Transform(vector, rotation);
    }

    /// <summary>
    /// Transforms a vector by a matrix.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Transform(double4 vector, double4x4 matrix) => Multiply(vector, matrix);

    /// <summary>
    /// Rotates a vector by a quaternion.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Transform(double4 value, doubleQuat rotation)
    {
        // Both quaternions are reinterpreted bit for bit, so double4 and doubleQuat must keep the
        // same field order and size. The vector is treated as a quaternion and sandwiched between
        // the conjugate and the rotation. For a unit-length rotation this leaves the W part
        // unchanged, so the W = 1 added by the overloads above comes back as 1.
        doubleQuat conjugate = doubleQuat.Conjugate(rotation);
        doubleQuat rotated = doubleQuat.Concatenate(conjugate, Unsafe.BitCast<double4, doubleQuat>(value));
        // The result is cast straight back to double4 with no renormalisation, so a rotation that
        // is not unit length also scales the vector.
        return Unsafe.BitCast<doubleQuat, double4>(doubleQuat.Concatenate(rotated, rotation));
    }

    /// <summary>
    /// The interface form needs a single bool, so it is true only when all four components are
    /// powers of two. The public IsPow2 gives the answer per component.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<double4>.IsPow2(double4 value)
        => double.IsPow2(value.X) && double.IsPow2(value.Y) && double.IsPow2(value.Z) && double.IsPow2(value.W);

    /// <summary>
    /// Bitwise operators work on the raw IEEE 754 bits of each component through long4, not on
    /// numeric values.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static double4 IBitwiseOperators<double4, double4, double4>.operator &(double4 a, double4 b)
        => Unsafe.BitCast<long4, double4>(Unsafe.BitCast<double4, long4>(a) & Unsafe.BitCast<double4, long4>(b));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static double4 IBitwiseOperators<double4, double4, double4>.operator |(double4 a, double4 b)
        => Unsafe.BitCast<long4, double4>(Unsafe.BitCast<double4, long4>(a) | Unsafe.BitCast<double4, long4>(b));

    /// <summary>
    /// For example, XOR with NegativeZero flips only the sign bit, so 1.0 becomes -1.0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static double4 IBitwiseOperators<double4, double4, double4>.operator ^(double4 a, double4 b)
        => Unsafe.BitCast<long4, double4>(Unsafe.BitCast<double4, long4>(a) ^ Unsafe.BitCast<double4, long4>(b));

    /// <summary>
    /// Inverting 0.0 sets every bit, which is a NaN pattern. Results of these operators need not be
    /// ordinary numbers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static double4 IBitwiseOperators<double4, double4, double4>.operator ~(double4 value)
        => Unsafe.BitCast<long4, double4>(~Unsafe.BitCast<double4, long4>(value));

    /// <summary>
    /// Returns a value that indicates whether each component of a specified vector is a power of two.
    /// </summary>
    /// <param name="value">The vector.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsPow2(double4 value)
        => new(double.IsPow2(value.X), double.IsPow2(value.Y), double.IsPow2(value.Z), double.IsPow2(value.W));
}
