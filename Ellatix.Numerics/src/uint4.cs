using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

/// <summary>
/// Represents a vector containing four <see cref="uint"/> values.
/// </summary>
public partial struct uint4 :
    ISpanFormattable,
    IComponentTuple<uint4, uint>,
    IVector4<uint4, uint>,
    IBinaryNumber<uint4>,
    IMinMaxValue<uint4>,
    IUnsignedNumber<uint4>
{
    /// <summary>
    /// Copies the vector to a span.
    /// </summary>
    /// <param name="destination">The destination span which the values are copied into.</param>
    /// <exception cref="ArgumentException"> If the number of elements in <paramref name="destination"/> is less than <see cref="ComponentCount"/>.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<uint> destination)
    {
        // The raw write below has no bounds check, so this test is what keeps a short span from
        // being overrun. An empty span or one of length 3 throws here. A longer span is accepted,
        // and only its first four elements change.
        if (destination.Length < ComponentCount)
        {
            throw new ArgumentException($"Length must be at least {ComponentCount}.", nameof(destination));
        }

        // Writes the whole struct's bytes over the start of the span (16 bytes for four uint
        // fields), so the span receives X, Y, Z and W in field order. This relies on the struct
        // holding exactly four contiguous uint fields that start at X. WriteUnaligned has no
        // bounds check of its own, which is why the length test above must run first. Elements
        // after the fourth are left as they were.
        Unsafe.WriteUnaligned(
            ref Unsafe.As<uint, byte>(ref MemoryMarshal.GetReference(destination)),
            this);
    }

    /// <summary>
    /// Copies the vector to a span.
    /// </summary>
    /// <param name="destination">The destination span which the values are copied into.</param>
    /// <returns>If the number of elements in <paramref name="destination"/> is less than <see cref="ComponentCount"/> returns <code>false</code> otherwise returns <code>true</code>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<uint> destination)
    {
        // This is the same guard as CopyTo, but a short span yields false and nothing is written,
        // instead of an exception.
        if (destination.Length < ComponentCount)
        {
            return false;
        }

        Unsafe.WriteUnaligned(
            ref Unsafe.As<uint, byte>(ref MemoryMarshal.GetReference(destination)),
            this);

        return true;
    }

    /// <inheritdoc/>
    public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z, W);

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <param name="other">An object to compare.</param>
    /// <returns><code>true</code> if the specified object is equal to the current object, otherwise <code>false</code>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(uint4 other) => X.Equals(other.X)
                                                  && Y.Equals(other.Y)
                                                  && Z.Equals(other.Z)
                                                  && W.Equals(other.W);

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <param name="obj">An object to compare.</param>
    /// <returns><code>true</code> if the specified object is equal to the current object, otherwise <code>false</code>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is uint4 other && Equals(other);

    /// <summary>
    /// Compares two <see cref="uint4"/> objects for equality.
    /// </summary>
    /// <param name="a">The first <see cref="uint4"/> object to compare.</param>
    /// <param name="b">The second <see cref="uint4"/> object to compare.</param>
    /// <returns><code>true</code> if <paramref name="a"/> is equal to <paramref name="b"/>, otherwise <code>false</code>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(uint4 a, uint4 b) => a.X == b.X
                                                            && a.Y == b.Y
                                                            && a.Z == b.Z
                                                            && a.W == b.W;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(uint4 a, uint4 b) => !(a == b);

    /// <inheritdoc />
    public override readonly string ToString() => ToString("G", CultureInfo.CurrentCulture);

    /// <inheritdoc />
    public readonly string ToString(string? format)
        => ToString(format, CultureInfo.CurrentCulture);

    /// <inheritdoc />
    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // Components are separated by the provider's NumberGroupSeparator followed by a space, and
        // a null provider means the current culture. With the invariant culture, (1, 2, 3, 4)
        // prints as "<1, 2, 3, 4>". A culture whose group separator is "." prints "<1. 2. 3. 4>".
        var separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;

        // The format string applies to each component separately. For example, "X8" gives four
        // eight-digit hex numbers, so X = 10 starts the text as "<0000000A".
        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}{separator} {Z.ToString(format, formatProvider)}{separator} {W.ToString(format, formatProvider)}>";
    }

    /// <inheritdoc />
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<uint4, uint>(this, destination, out charsWritten, format, provider);

    /// <inheritdoc />
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<uint4, uint>(this, destination, out bytesWritten, format, provider);

    #region Parse

    /// <inheritdoc />
    public static uint4 Parse(string s, IFormatProvider? provider)
    {
        // The null check runs first because AsSpan on a null string gives an empty span. Without
        // it, a null string would reach the span overload as empty input instead of raising
        // ArgumentNullException.
        ArgumentNullException.ThrowIfNull(s);

        // String overloads that take no style parse with NumberStyles.Integer.
        return Parse(s.AsSpan(), NumberStyles.Integer, provider);
    }

    /// <inheritdoc />
    public static uint4 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
        => Parse(s, NumberStyles.Integer, provider);

    /// <inheritdoc />
    public static uint4 Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        // This is the same null check as the style-less overload; the caller's style is passed
        // through unchanged.
        ArgumentNullException.ThrowIfNull(s);

        return Parse(s.AsSpan(), style, provider);
    }

    /// <inheritdoc />
    public static uint4 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // Every TryParse failure, whatever its cause, becomes a FormatException that quotes the
        // input. The caller cannot tell a malformed component from any other rejected one.
        if (!TryParse(s, style, provider, out var result))
        {
            throw new FormatException($"'{s}' is not in a valid {nameof(uint4)} format.");
        }

        return result;
    }

    /// <inheritdoc />
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out uint4 result)
        => TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);

    /// <inheritdoc />
    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out uint4 result)
        => TryParse(s, NumberStyles.Integer, provider, out result);

    /// <inheritdoc />
    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out uint4 result)
        => TryParse(s.AsSpan(), style, provider, out result);

    /// <inheritdoc />
    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out uint4 result)
        => StringHelpers.TryParse<uint4, uint>(s, style, provider, out result);

    /// <summary>
    /// Gets the size of each component of a <see cref="uint4"/> object in bytes.
    /// </summary>
    public static int ComponentSize => Unsafe.SizeOf<uint>();

    /// <summary>
    /// Gets the number of components in a <see cref="uint4"/> object.
    /// </summary>
    public static int ComponentCount => Unsafe.SizeOf<uint4>() / Unsafe.SizeOf<uint>();

    #endregion

    /// <inheritdoc />
    uint IVector4<uint4, uint>.X
    {
        // Explicit forwarding to the X field. Setting through the interface on a boxed uint4
        // changes the box, not the variable it was copied from.
        readonly get => X;
        set => X = value;
    }

    /// <inheritdoc />
    uint IVector4<uint4, uint>.Y
    {
        readonly get => Y;
        // This forwards to Y; the same boxing rule applies to writes through the interface.
        set => Y = value;
    }

    /// <inheritdoc />
    uint IVector4<uint4, uint>.Z
    {
        readonly get => Z;
        // This forwards to Z; the same boxing rule applies to writes through the interface.
        set => Z = value;
    }

    /// <inheritdoc />
    uint IVector4<uint4, uint>.W
    {
        readonly get => W;
        // This forwards to W; the same boxing rule applies to writes through the interface.
        set => W = value;
    }

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="uint4"/> struct.
    /// </summary>
    /// <param name="x">The X component.</param>
    /// <param name="y">The Y component.</param>
    /// <param name="z">The Z component.</param>
    /// <param name="w">The W component.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public uint4(uint x, uint y, uint z, uint w)
    {
        // Plain field assignment. Every other constructor here chains to this one except the span
        // constructor, which copies raw bytes instead.
        X = x;
        Y = y;
        Z = z;
        W = w;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="uint4"/> struct.
    /// </summary>
    /// <param name="xyzw">The vector containing the X, Y, Z, and W components.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public uint4(uint xyzw) : this(xyzw, xyzw, xyzw, xyzw)
    {
    }

    /// <summary>Every component at <see cref="uint.MinValue"/>.</summary>
    public static uint4 MinValue => new(uint.MinValue);

    /// <summary>Every component at <see cref="uint.MaxValue"/>.</summary>
    public static uint4 MaxValue => new(uint.MaxValue);

    /// <summary>
    /// Initializes a new instance of the <see cref="uint4"/> struct.
    /// </summary>
    /// <param name="xyz">The vector containing the X, Y, and Z components.</param>
    /// <param name="w">The W component.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public uint4(uint3 xyz, uint w) : this(xyz.X, xyz.Y, xyz.Z, w)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="uint4"/> struct.
    /// </summary>
    /// <param name="xy">The vector containing the X and Y components.</param>
    /// <param name="zw">The vector containing the Z and W components.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public uint4(uint2 xy, uint2 zw) : this(xy.X, xy.Y, zw.X, zw.Y)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="uint4"/> struct.
    /// </summary>
    /// <param name="xy">The vector containing the X and Y components.</param>
    /// <param name="z">The Z component.</param>
    /// <param name="w">The W component.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public uint4(uint2 xy, uint z, uint w) : this(xy.X, xy.Y, z, w)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="uint4"/> struct.
    /// </summary>
    /// <param name="span">The span containing at least 4 elements.</param>
    /// <exception cref="ArgumentOutOfRangeException">If the number of elements in <paramref name="span"/> is less than 4.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public uint4(ReadOnlySpan<uint> span)
    {
        // ReadUnaligned below has no bounds check, so this test keeps it from reading past the end
        // of the span. The limit is written as 4 rather than ComponentCount; the two agree while
        // the struct is four uint fields. A short span throws ArgumentOutOfRangeException here,
        // whereas CopyTo reports a short span as ArgumentException.
        if (span.Length < 4)
        {
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 4.");
        }

        // Reinterprets the first 16 bytes of the span as a uint4, so span[0] through span[3] land
        // in X, Y, Z and W in that order and any further elements are ignored. The unaligned form
        // makes no assumption about where the span's memory starts. It depends on the same
        // four-contiguous-fields layout as CopyTo.
        this = Unsafe.ReadUnaligned<uint4>(
            in Unsafe.As<uint, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <summary>
    /// Generic creation goes through the span constructor, so it keeps the at-least-four-elements
    /// rule and ignores extra elements.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static uint4 IComponentTuple<uint4, uint>.Create(ReadOnlySpan<uint> span) => new(span);

    #endregion

    #region Constants

    /// <summary>
    /// Gets the X unit vector: [1, 0, 0, 0].
    /// </summary>
    public static uint4 UnitX => new(1, 0, 0, 0);

    /// <summary>
    /// Gets the Y unit vector: [0, 1, 0, 0].
    /// </summary>
    public static uint4 UnitY => new(0, 1, 0, 0);

    /// <summary>
    /// Gets the Z unit vector: [0, 0, 1, 0].
    /// </summary>
    public static uint4 UnitZ => new(0, 0, 1, 0);

    /// <summary>
    /// Gets the W unit vector: [0, 0, 0, 1].
    /// </summary>
    public static uint4 UnitW => new(0, 0, 0, 1);

    #endregion

    #region Accessors

    public uint this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // Casting to uint turns any negative index into a value above 2147483647, so one
            // comparison rejects both ends. For example, -1 becomes 4294967295 and fails just as 4
            // does. ComponentCount is 16 / 4 = 4 while the struct is four uint fields.
            if ((uint)index >= ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            // Unsafe.AsRef only lifts the readonly reference so Unsafe.Add can take it, and the
            // getter never writes through it. Index 0 through 3 maps to X, Y, Z and W by offset
            // from X, so this assumes the fields are contiguous in that order. Without the check
            // above, Unsafe.Add would read memory outside the struct.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            if ((uint)index >= ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            // This is bounds checked above for the same reason as the getter, because an unchecked
            // offset from X would write outside the struct. Index 2 sets Z.
            Unsafe.Add(ref X, index) = value;
        }
    }

    #endregion

    /// <inheritdoc/>
    public readonly void Deconstruct(out uint x, out uint y, out uint z, out uint w)
    {
        x = X;
        y = Y;
        z = Z;
        w = W;
    }

    /// <summary>
    /// Returns a span that covers the components of the <see cref="uint4"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<uint> AsSpan()
    {
        // The span aliases this struct's own storage, so writing span[3] changes W. It must not be
        // used after the variable it was taken from goes out of scope. If it is taken from a copy,
        // writes change only that copy.
        return MemoryMarshal.CreateSpan(ref Unsafe.As<uint4, uint>(ref this), ComponentCount);
    }

    /// <summary>
    /// Returns a read-only span that covers the components of the <see cref="uint4"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<uint> AsReadOnlySpan()
    {
        // This has the same aliasing as AsSpan, but read-only. AsRef lifts the readonly reference
        // only to fit the Unsafe.As signature, and nothing is written through it.
        return MemoryMarshal.CreateReadOnlySpan(ref Unsafe.As<uint4, uint>(ref Unsafe.AsRef(in this)), ComponentCount);
    }

    #region Computation

    /// <summary>
    /// Gets the length of the vector.
    /// </summary>
    /// <returns>The vector's length.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float Length() => (float)double.Sqrt((double)X * X + (double)Y * Y + (double)Z * Z + (double)W * W);

    /// <summary>
    /// Calculates the length of the vector squared.
    /// </summary>
    /// <returns>The vector's length squared.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly uint LengthSquared() => Dot(this, this);

    /// <summary>
    /// Calculates the distance between two vectors.
    /// </summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>The distance between the vectors.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Distance(uint4 a, uint4 b)
    {
        // Each difference is taken in double, so a.X below b.X gives a negative value instead of
        // wrapping. For example, 3 - 5 is -2 here, where uint subtraction would give 4294967294. A
        // squared difference above 2^53 (a difference above about 94.9 million) may round in
        // double, and the result is narrowed to float at the end. Length widens to double the same
        // way, while Dot and LengthSquared stay in uint. For (70000, 0, 0, 0), Length is 70000,
        // but in an unchecked context LengthSquared wraps 4900000000 down to 605032704.
        return (float)double.Sqrt(((double)a.X - b.X) * ((double)a.X - b.X) + ((double)a.Y - b.Y) * ((double)a.Y - b.Y) + ((double)a.Z - b.Z) * ((double)a.Z - b.Z) + ((double)a.W - b.W) * ((double)a.W - b.W));
    }

    /// <summary>
    /// Returns the dot product of two vectors.
    /// </summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>The dot product.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint Dot(uint4 a, uint4 b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z + a.W * b.W;

    #endregion
}

public partial struct uint4
{
    #region IBinaryNumber

    /// <summary>
    /// This interface form answers for the whole vector: it is true only when all four components
    /// are powers of two. Zero is not a power of two, so (0, 1, 2, 4) gives false here, while the
    /// public IsPow2 gives (false, true, true, true). Generic code constrained to IBinaryNumber
    /// sees this version, not the bool4 one.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<uint4>.IsPow2(uint4 value) => uint.IsPow2(value.X) && uint.IsPow2(value.Y) && uint.IsPow2(value.Z) && uint.IsPow2(value.W);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 Log2(uint4 value) => new(uint.Log2(value.X), uint.Log2(value.Y), uint.Log2(value.Z), uint.Log2(value.W));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 operator &(uint4 a, uint4 b) => new(a.X & b.X, a.Y & b.Y, a.Z & b.Z, a.W & b.W);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 operator |(uint4 a, uint4 b) => new(a.X | b.X, a.Y | b.Y, a.Z | b.Z, a.W | b.W);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 operator ^(uint4 a, uint4 b) => new(a.X ^ b.X, a.Y ^ b.Y, a.Z ^ b.Z, a.W ^ b.W);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 operator ~(uint4 value) => new(~value.X, ~value.Y, ~value.Z, ~value.W);
    #endregion

    #region IBinaryInteger

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsPow2(uint4 value) => new(uint.IsPow2(value.X), uint.IsPow2(value.Y), uint.IsPow2(value.Z), uint.IsPow2(value.W));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 PopCount(uint4 value) => new(uint.PopCount(value.X), uint.PopCount(value.Y), uint.PopCount(value.Z), uint.PopCount(value.W));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 LeadingZeroCount(uint4 value) => new(uint.LeadingZeroCount(value.X), uint.LeadingZeroCount(value.Y), uint.LeadingZeroCount(value.Z), uint.LeadingZeroCount(value.W));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 TrailingZeroCount(uint4 value) => new(uint.TrailingZeroCount(value.X), uint.TrailingZeroCount(value.Y), uint.TrailingZeroCount(value.Z), uint.TrailingZeroCount(value.W));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 RotateLeft(uint4 value, int rotateAmount) => new(uint.RotateLeft(value.X, rotateAmount), uint.RotateLeft(value.Y, rotateAmount), uint.RotateLeft(value.Z, rotateAmount), uint.RotateLeft(value.W, rotateAmount));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 RotateRight(uint4 value, int rotateAmount) => new(uint.RotateRight(value.X, rotateAmount), uint.RotateRight(value.Y, rotateAmount), uint.RotateRight(value.Z, rotateAmount), uint.RotateRight(value.W, rotateAmount));

    #endregion
}

public partial struct uint4
{
    #region INumber & ISignedNumber

    /// <inheritdoc />
    public static uint4 Zero => new(0u);

    /// <inheritdoc />
    public static uint4 One => new(1u);

    /// <summary>
    /// Adding Zero leaves every component as it is, which makes it the additive identity for
    /// generic code.
    /// </summary>
    static uint4 IAdditiveIdentity<uint4, uint4>.AdditiveIdentity => Zero;

    /// <summary>
    /// One is (1, 1, 1, 1), the identity for the component-wise product, not UnitX.
    /// </summary>
    static uint4 IMultiplicativeIdentity<uint4, uint4>.MultiplicativeIdentity => One;

    /// <inheritdoc />
    static int INumberBase<uint4>.Radix => 2;

    /// <summary>
    /// Every component is already non-negative, so the absolute value is the input unchanged.
    /// </summary>
    static uint4 INumberBase<uint4>.Abs(uint4 value) => value;

    /// <inheritdoc />
    static bool INumberBase<uint4>.IsCanonical(uint4 value) => true;

    /// <inheritdoc />
    static bool INumberBase<uint4>.IsComplexNumber(uint4 value) => false;

    /// <inheritdoc />
    static bool INumberBase<uint4>.IsImaginaryNumber(uint4 value) => false;

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<uint4>.IsEvenInteger(uint4 value) =>
        (value.X & 1u) == 0 && (value.Y & 1u) == 0 && (value.Z & 1u) == 0 && (value.W & 1u) == 0;

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<uint4>.IsOddInteger(uint4 value) =>
        (value.X & 1u) == 1 && (value.Y & 1u) == 1 && (value.Z & 1u) == 1 && (value.W & 1u) == 1;

    /// <inheritdoc />
    static bool INumberBase<uint4>.IsNegative(uint4 value) => false;

    /// <inheritdoc />
    static bool INumberBase<uint4>.IsPositive(uint4 value) => true;

    /// <inheritdoc />
    static bool INumberBase<uint4>.IsFinite(uint4 value) => true;

    /// <inheritdoc />
    static bool INumberBase<uint4>.IsInfinity(uint4 value) => false;

    /// <inheritdoc />
    static bool INumberBase<uint4>.IsNegativeInfinity(uint4 value) => false;

    /// <inheritdoc />
    static bool INumberBase<uint4>.IsPositiveInfinity(uint4 value) => false;

    /// <inheritdoc />
    static bool INumberBase<uint4>.IsInteger(uint4 value) => true;

    /// <inheritdoc />
    static bool INumberBase<uint4>.IsRealNumber(uint4 value) => true;

    /// <inheritdoc />
    static bool INumberBase<uint4>.IsNaN(uint4 value) => false;

    /// <inheritdoc />
    static bool INumberBase<uint4>.IsNormal(uint4 value) => value.X != 0 && value.Y != 0 && value.Z != 0 && value.W != 0;

    /// <inheritdoc />
    static bool INumberBase<uint4>.IsSubnormal(uint4 value) => false;

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 MaxMagnitude(uint4 a, uint4 b) => Max(a, b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 MaxMagnitudeNumber(uint4 a, uint4 b) => Max(a, b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 MinMagnitude(uint4 a, uint4 b) => Min(a, b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 MinMagnitudeNumber(uint4 a, uint4 b) => Min(a, b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 Negate(uint4 value) => -value;

    /// <summary>
    /// This is component-wise uint addition. In an unchecked context a sum past uint.MaxValue
    /// wraps, so 4294967295 + 1 gives 0 in that component.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 operator +(uint4 a, uint4 b)
        => new(a.X + b.X, a.Y + b.Y, a.Z + b.Z, a.W + b.W);

    /// <summary>
    /// Subtraction wraps below zero in an unchecked context, so 3 - 5 gives 4294967294 in that
    /// component rather than an exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 operator -(uint4 a, uint4 b)
        => new(a.X - b.X, a.Y - b.Y, a.Z - b.Z, a.W - b.W);

    /// <summary>
    /// This is a component-wise product, not a dot product. It wraps past uint.MaxValue in an
    /// unchecked context; for example, 65536 * 65536 gives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 operator *(uint4 a, uint4 b)
        => new(a.X * b.X, a.Y * b.Y, a.Z * b.Z, a.W * b.W);

    /// <summary>
    /// Integer division runs per component and rounds toward zero, so (7, 9, 1, 0) / (2, 4, 2, 1)
    /// is (3, 2, 0, 0). Any zero component in b throws DivideByZeroException, even when the other
    /// three divisors are fine.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 operator /(uint4 a, uint4 b)
        => new(a.X / b.X, a.Y / b.Y, a.Z / b.Z, a.W / b.W);

    /// <summary>
    /// Negation is 0 - a with two's-complement wrap. The explicit unchecked keeps it from throwing
    /// even in a checked build. So -1u gives 4294967295, -0 gives 0, and negating twice returns the
    /// original value. Negate calls this operator.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 operator -(uint4 a)
        => new(unchecked((uint)(0) - a.X), unchecked((uint)(0) - a.Y), unchecked((uint)(0) - a.Z), unchecked((uint)(0) - a.W));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 operator +(uint4 a) => a;

    /// <inheritdoc />
    static bool INumberBase<uint4>.TryConvertFromChecked<TOther>(TOther value, out uint4 result)
        => NumberConversion.TryConvertFrom<uint4, uint, TOther, NumberConversion.Checked>(value, out result);

    /// <inheritdoc />
    static bool INumberBase<uint4>.TryConvertToChecked<TOther>(uint4 value, [MaybeNullWhen(false)] out TOther result)
    {
        // This reports failure for every TOther and leaves result at default. A generic conversion
        // out of uint4 therefore succeeds only when TOther's own TryConvertFrom accepts a uint4;
        // otherwise the generic Create methods give up with NotSupportedException.
        result = default;
        return false;
    }

    /// <inheritdoc />
    static bool INumberBase<uint4>.TryConvertFromSaturating<TOther>(TOther value, out uint4 result)
        => NumberConversion.TryConvertFrom<uint4, uint, TOther, NumberConversion.Saturating>(value, out result);

    /// <inheritdoc />
    static bool INumberBase<uint4>.TryConvertToSaturating<TOther>(uint4 value, [MaybeNullWhen(false)] out TOther result)
    {
        // This behaves like the checked form: no saturating conversion out of uint4 is offered
        // from this side, and result stays default.
        result = default;
        return false;
    }

    /// <inheritdoc />
    static bool INumberBase<uint4>.TryConvertFromTruncating<TOther>(TOther value, out uint4 result)
        => NumberConversion.TryConvertFrom<uint4, uint, TOther, NumberConversion.Truncating>(value, out result);

    /// <inheritdoc />
    static bool INumberBase<uint4>.TryConvertToTruncating<TOther>(uint4 value, [MaybeNullWhen(false)] out TOther result)
    {
        // This behaves like the checked form: no truncating conversion out of uint4 is offered
        // from this side, and result stays default.
        result = default;
        return false;
    }

    /// <summary>
    /// This goes through operator *(uint, uint4), so it wraps the same way when a product exceeds
    /// uint.MaxValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 Multiply(uint a, uint4 b) => a * b;

    /// <summary>
    /// This scales all four components by b, with the same wraparound as the vector product: 65536
    /// * 65536 gives 0 in an unchecked context.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 operator *(uint4 a, uint b) => new(a.X * b, a.Y * b, a.Z * b, a.W * b);

    /// <summary>
    /// This divides all four components by one divisor, so (7, 8, 9, 10) / 4 is (1, 2, 2, 2). A
    /// zero b throws DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 operator /(uint4 a, uint b) => new(a.X / b, a.Y / b, a.Z / b, a.W / b);

    /// <summary>
    /// The scalar is on the left, and the result matches the right-hand form. Multiply calls this
    /// operator.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 operator *(uint a, uint4 b) => new(a * b.X, a * b.Y, a * b.Z, a * b.W);

    /// <summary>
    /// Max applies the lower bound first and Min applies the upper bound last. Where a component's
    /// min exceeds its max, the max wins and nothing throws. For example, value 5, min 8, max 3
    /// becomes Max(5, 8) = 8 and then Min(8, 3) = 3. Each component is clamped on its own, and
    /// ClampNative reuses this.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 Clamp(uint4 value, uint4 min, uint4 max) => Min(Max(value, min), max);

    /// <summary>
    /// This picks per component, so the result can mix both inputs: Max((1, 5, 0, 0), (3, 2, 0, 0))
    /// is (3, 5, 0, 0). MaxMagnitude, MaxMagnitudeNumber, MaxNumber and MaxNative all reuse it,
    /// because an unsigned value is its own magnitude and has no NaN.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 Max(uint4 a, uint4 b) => new(uint.Max(a.X, b.X), uint.Max(a.Y, b.Y), uint.Max(a.Z, b.Z), uint.Max(a.W, b.W));

    /// <summary>
    /// This is the per-component minimum. MinMagnitude, MinMagnitudeNumber, MinNumber and MinNative
    /// reuse it for the same reasons as Max, and Clamp applies it last.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 Min(uint4 a, uint4 b) => new(uint.Min(a.X, b.X), uint.Min(a.Y, b.Y), uint.Min(a.Z, b.Z), uint.Min(a.W, b.W));

    /// <inheritdoc />
    static uint4 INumber<uint4>.MaxNumber(uint4 a, uint4 b) => Max(a, b);

    /// <inheritdoc />
    static uint4 INumber<uint4>.MinNumber(uint4 a, uint4 b) => Min(a, b);

    /// <inheritdoc />
    static uint4 INumber<uint4>.CopySign(uint4 value, uint4 sign) => value;

    /// <inheritdoc />
    static uint4 INumber<uint4>.ClampNative(uint4 value, uint4 min, uint4 max) => Clamp(value, min, max);

    /// <inheritdoc />
    static uint4 INumber<uint4>.MaxNative(uint4 a, uint4 b) => Max(a, b);

    /// <inheritdoc />
    static uint4 INumber<uint4>.MinNative(uint4 a, uint4 b) => Min(a, b);

    /// <summary>
    /// A vector has no single sign, so generic INumber code that asks for Sign on a uint4 throws
    /// rather than getting a value taken from one component.
    /// </summary>
    static int INumber<uint4>.Sign(uint4 value) => throw new NotSupportedException($"{nameof(uint4)} has no scalar sign.");

    /// <summary>
    /// This is a per-component remainder, so (7, 9, 5, 3) % (2, 4, 5, 4) is (1, 1, 0, 3). A zero
    /// component in b throws DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint4 operator %(uint4 a, uint4 b) => new(a.X % b.X, a.Y % b.Y, a.Z % b.Z, a.W % b.W);

    /// <summary>
    /// Any sort or ordered collection that compares uint4 values through the non-generic
    /// IComparable ends up here and throws, rather than ordering by some arbitrary choice of
    /// components.
    /// </summary>
    int IComparable.CompareTo(object? obj) => throw new NotSupportedException($"{nameof(uint4)} has no total order.");

    /// <summary>
    /// This is the same rule for the generic interface. INumber requires IComparable&lt;T&gt;, so
    /// the member exists but only refuses.
    /// </summary>
    int IComparable<uint4>.CompareTo(uint4 other) => throw new NotSupportedException($"{nameof(uint4)} has no total order.");

    /// <summary>
    /// Generic code constrained to IComparisonOperators reaches these explicit operators and gets
    /// NotSupportedException, because four components give no single ordering. Code that names
    /// uint4 directly binds to the public operators below, which return a bool4 instead.
    /// </summary>
    static bool IComparisonOperators<uint4, uint4, bool>.operator <(uint4 a, uint4 b) => throw new NotSupportedException($"{nameof(uint4)} has no total order.");

    static bool IComparisonOperators<uint4, uint4, bool>.operator <=(uint4 a, uint4 b) => throw new NotSupportedException($"{nameof(uint4)} has no total order.");

    static bool IComparisonOperators<uint4, uint4, bool>.operator >(uint4 a, uint4 b) => throw new NotSupportedException($"{nameof(uint4)} has no total order.");

    static bool IComparisonOperators<uint4, uint4, bool>.operator >=(uint4 a, uint4 b) => throw new NotSupportedException($"{nameof(uint4)} has no total order.");

    /// <summary>
    /// This compares each component independently, so (1, 5, 3, 3) &lt; (2, 4, 3, 4) is (true,
    /// false, false, true). There is no overall less-than, which is why the interface operators
    /// above throw.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <(uint4 a, uint4 b) => new(a.X < b.X, a.Y < b.Y, a.Z < b.Z, a.W < b.W);

    /// <summary>
    /// This also works per component. Each lane of a &lt;= b is the negation of the same lane of a
    /// &gt; b, but no single bool covers the whole vector.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <=(uint4 a, uint4 b) => new(a.X <= b.X, a.Y <= b.Y, a.Z <= b.Z, a.W <= b.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >(uint4 a, uint4 b) => new(a.X > b.X, a.Y > b.Y, a.Z > b.Z, a.W > b.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >=(uint4 a, uint4 b) => new(a.X >= b.X, a.Y >= b.Y, a.Z >= b.Z, a.W >= b.W);

    /// <summary>
    /// This gives one answer per component. A whole-vector zero test needs all four lanes of the
    /// result to be true.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsZero(uint4 value) => new(value.X == 0u, value.Y == 0u, value.Z == 0u, value.W == 0u);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<uint4>.IsZero(uint4 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static uint4 operator ++(uint4 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static uint4 operator --(uint4 value) => value - One;

    /// <summary>
    /// This gives one answer per component. The explicit INumberBase form instead needs all four
    /// components even. So (2, 3, 4, 6) gives (true, false, true, true) here, but false there, and
    /// that vector is not odd there either.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsEvenInteger(uint4 value) => new(uint.IsEvenInteger(value.X), uint.IsEvenInteger(value.Y), uint.IsEvenInteger(value.Z), uint.IsEvenInteger(value.W));

    /// <summary>
    /// This is the per-component counterpart of IsEvenInteger. A vector that mixes odd and even
    /// components is neither odd nor even through the interface forms.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsOddInteger(uint4 value) => new(uint.IsOddInteger(value.X), uint.IsOddInteger(value.Y), uint.IsOddInteger(value.Z), uint.IsOddInteger(value.W));

    #endregion
}

public partial struct uint4
{
    /// <summary>
    /// Converts the specified input vector to an output vector with <see cref="uint"/> components.
    /// </summary>
    /// <param name="vector">Input vector.</param>
    /// <param name="elementConverter">Component converter function.</param>
    /// <returns>A vector that consists of the converted components.</returns>
    public static uint4 Unpack(in sbyte4 vector, Func<sbyte, uint> elementConverter)
    {
        // Each sbyte becomes a uint only through elementConverter, so that converter alone decides
        // what a negative component turns into.
        VectorPack.Pack<sbyte, sbyte4, uint, uint4>(in vector, out var result, elementConverter);
        return result;
    }

    /// <summary>
    /// Converts the specified input vector to an output vector with <see cref="uint"/> components.
    /// </summary>
    /// <param name="vector">Input vector.</param>
    /// <param name="elementConverter">Component converter function.</param>
    /// <returns>A vector that consists of the converted components.</returns>
    public static uint4 Unpack(in byte4 vector, Func<byte, uint> elementConverter)
    {
        // Each byte reaches X, Y, Z or W only through elementConverter.
        VectorPack.Pack<byte, byte4, uint, uint4>(in vector, out var result, elementConverter);
        return result;
    }

    /// <summary>
    /// Converts the specified input vector to an output vector with <see cref="uint"/> components.
    /// </summary>
    /// <param name="vector">Input vector.</param>
    /// <param name="elementConverter">Component converter function.</param>
    /// <returns>A vector that consists of the converted components.</returns>
    public static uint4 Unpack(in short4 vector, Func<short, uint> elementConverter)
    {
        // As with sbyte, elementConverter alone decides how negative shorts map to uint.
        VectorPack.Pack<short, short4, uint, uint4>(in vector, out var result, elementConverter);
        return result;
    }

    /// <summary>
    /// Converts the specified input vector to an output vector with <see cref="uint"/> components.
    /// </summary>
    /// <param name="vector">Input vector.</param>
    /// <param name="elementConverter">Component converter function.</param>
    /// <returns>A vector that consists of the converted components.</returns>
    public static uint4 Unpack(in ushort4 vector, Func<ushort, uint> elementConverter)
    {
        // Each ushort reaches the result only through elementConverter.
        VectorPack.Pack<ushort, ushort4, uint, uint4>(in vector, out var result, elementConverter);
        return result;
    }

    /// <summary>
    /// Converts the specified input vector to an output vector with <see cref="uint"/> components.
    /// </summary>
    /// <param name="vector">Input vector.</param>
    /// <param name="elementConverter">Component converter function.</param>
    /// <returns>A vector that consists of the converted components.</returns>
    public static uint4 Unpack(in int4 vector, Func<int, uint> elementConverter)
    {
        // As with the other signed inputs, negative ints become whatever elementConverter returns
        // for them.
        VectorPack.Pack<int, int4, uint, uint4>(in vector, out var result, elementConverter);
        return result;
    }

    /// <summary>
    /// Converts the specified input vector to an output vector with <see cref="uint"/> components.
    /// </summary>
    /// <param name="vector">Input vector.</param>
    /// <param name="elementConverter">Component converter function.</param>
    /// <returns>A vector that consists of the converted components.</returns>
    public static uint4 Pack(in float4 vector, Func<float, uint> elementConverter)
    {
        // elementConverter alone decides rounding, and how NaN, negative or out-of-range floats
        // become uint.
        VectorPack.Pack<float, float4, uint, uint4>(in vector, out var result, elementConverter);
        return result;
    }

    /// <summary>
    /// Converts the specified input vector to an output vector with <see cref="uint"/> components.
    /// </summary>
    /// <param name="vector">Input vector.</param>
    /// <param name="elementConverter">Component converter function.</param>
    /// <returns>A vector that consists of the converted components.</returns>
    public static uint4 Pack(in double4 vector, Func<double, uint> elementConverter)
    {
        // elementConverter alone decides rounding, and how NaN, negative or out-of-range doubles
        // become uint.
        VectorPack.Pack<double, double4, uint, uint4>(in vector, out var result, elementConverter);
        return result;
    }

    /// <summary>
    /// Converts the specified input vector to an output vector with <see cref="uint"/> components.
    /// </summary>
    /// <param name="vector">Input vector.</param>
    /// <param name="mode">Integer conversion mode.</param>
    /// <returns>A vector that consists of the converted components.</returns>
    public static uint4 Unpack(in sbyte4 vector, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => Unpack(in vector, PackUtils.SByte.ToUInt(mode));

    /// <summary>
    /// Converts the specified input vector to an output vector with <see cref="uint"/> components.
    /// </summary>
    /// <param name="vector">Input vector.</param>
    /// <param name="mode">Integer conversion mode.</param>
    /// <returns>A vector that consists of the converted components.</returns>
    public static uint4 Unpack(in byte4 vector, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast)
        => Unpack(in vector, PackUtils.Byte.ToUInt(mode));

    /// <summary>
    /// Converts the specified input vector to an output vector with <see cref="uint"/> components.
    /// </summary>
    /// <param name="vector">Input vector.</param>
    /// <param name="mode">Integer conversion mode.</param>
    /// <returns>A vector that consists of the converted components.</returns>
    public static uint4 Unpack(in short4 vector, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => Unpack(in vector, PackUtils.Short.ToUInt(mode));

    /// <summary>
    /// Converts the specified input vector to an output vector with <see cref="uint"/> components.
    /// </summary>
    /// <param name="vector">Input vector.</param>
    /// <param name="mode">Integer conversion mode.</param>
    /// <returns>A vector that consists of the converted components.</returns>
    public static uint4 Unpack(in ushort4 vector, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast)
        => Unpack(in vector, PackUtils.UShort.ToUInt(mode));

    /// <summary>
    /// Converts the specified input vector to an output vector with <see cref="uint"/> components.
    /// </summary>
    /// <param name="vector">Input vector.</param>
    /// <param name="mode">Integer conversion mode.</param>
    /// <returns>A vector that consists of the converted components.</returns>
    public static uint4 Unpack(in int4 vector, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => Unpack(in vector, PackUtils.Int.ToUInt(mode));

    /// <summary>
    /// Converts the specified input vector to an output vector with <see cref="uint"/> components.
    /// </summary>
    /// <param name="vector">Input vector.</param>
    /// <param name="mode">Conversion mode.</param>
    /// <returns>A vector that consists of the converted components.</returns>
    public static uint4 Pack(in float4 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => Pack(in vector, PackUtils.Float.ToUInt(mode));

    /// <summary>
    /// Converts the specified input vector to an output vector with <see cref="uint"/> components.
    /// </summary>
    /// <param name="vector">Input vector.</param>
    /// <param name="mode">Conversion mode.</param>
    /// <returns>A vector that consists of the converted components.</returns>
    public static uint4 Pack(in double4 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => Pack(in vector, PackUtils.Double.ToUInt(mode));

    /// <summary>
    /// Converts the specified input vector span to an output vector span with <see cref="uint"/> components.
    /// </summary>
    /// <param name="source">Input vector span.</param>
    /// <param name="destination">Output vector span.</param>
    /// <param name="elementConverter">Component converter function.</param>
    /// <exception cref="ArgumentException">Destination span is to small.</exception>
    public static void UnpackSpan(in ReadOnlySpan<sbyte4> source, Span<uint4> destination, Func<sbyte, uint> elementConverter)
        => VectorPack.Pack<sbyte, sbyte4, uint, uint4>(source, destination, elementConverter);

    /// <summary>
    /// Converts the specified input vector span to an output vector span with <see cref="uint"/> components.
    /// </summary>
    /// <param name="source">Input vector span.</param>
    /// <param name="destination">Output vector span.</param>
    /// <param name="elementConverter">Component converter function.</param>
    /// <exception cref="ArgumentException">Destination span is to small.</exception>
    public static void UnpackSpan(in ReadOnlySpan<byte4> source, Span<uint4> destination, Func<byte, uint> elementConverter)
        => VectorPack.Pack<byte, byte4, uint, uint4>(source, destination, elementConverter);

    /// <summary>
    /// Converts the specified input vector span to an output vector span with <see cref="uint"/> components.
    /// </summary>
    /// <param name="source">Input vector span.</param>
    /// <param name="destination">Output vector span.</param>
    /// <param name="elementConverter">Component converter function.</param>
    /// <exception cref="ArgumentException">Destination span is to small.</exception>
    public static void UnpackSpan(in ReadOnlySpan<short4> source, Span<uint4> destination, Func<short, uint> elementConverter)
        => VectorPack.Pack<short, short4, uint, uint4>(source, destination, elementConverter);

    /// <summary>
    /// Converts the specified input vector span to an output vector span with <see cref="uint"/> components.
    /// </summary>
    /// <param name="source">Input vector span.</param>
    /// <param name="destination">Output vector span.</param>
    /// <param name="elementConverter">Component converter function.</param>
    /// <exception cref="ArgumentException">Destination span is to small.</exception>
    public static void UnpackSpan(in ReadOnlySpan<ushort4> source, Span<uint4> destination, Func<ushort, uint> elementConverter)
        => VectorPack.Pack<ushort, ushort4, uint, uint4>(source, destination, elementConverter);

    /// <summary>
    /// Converts the specified input vector span to an output vector span with <see cref="uint"/> components.
    /// </summary>
    /// <param name="source">Input vector span.</param>
    /// <param name="destination">Output vector span.</param>
    /// <param name="elementConverter">Component converter function.</param>
    /// <exception cref="ArgumentException">Destination span is to small.</exception>
    public static void UnpackSpan(in ReadOnlySpan<int4> source, Span<uint4> destination, Func<int, uint> elementConverter)
        => VectorPack.Pack<int, int4, uint, uint4>(source, destination, elementConverter);

    /// <summary>
    /// Converts the specified input vector span to an output vector span with <see cref="uint"/> components.
    /// </summary>
    /// <param name="source">Input vector span.</param>
    /// <param name="destination">Output vector span.</param>
    /// <param name="elementConverter">Component converter function.</param>
    /// <exception cref="ArgumentException">Destination span is to small.</exception>
    public static void PackSpan(in ReadOnlySpan<float4> source, Span<uint4> destination, Func<float, uint> elementConverter)
        => VectorPack.Pack<float, float4, uint, uint4>(source, destination, elementConverter);

    /// <summary>
    /// Converts the specified input vector span to an output vector span with <see cref="uint"/> components.
    /// </summary>
    /// <param name="source">Input vector span.</param>
    /// <param name="destination">Output vector span.</param>
    /// <param name="elementConverter">Component converter function.</param>
    /// <exception cref="ArgumentException">Destination span is to small.</exception>
    public static void PackSpan(in ReadOnlySpan<double4> source, Span<uint4> destination, Func<double, uint> elementConverter)
        => VectorPack.Pack<double, double4, uint, uint4>(source, destination, elementConverter);

    /// <summary>
    /// Converts the specified input vector span to an output vector span with <see cref="uint"/> components.
    /// </summary>
    /// <param name="source">Input vector span.</param>
    /// <param name="destination">Output vector span.</param>
    /// <param name="mode">Integer conversion mode.</param>
    /// <exception cref="ArgumentException">Destination span is to small.</exception>
    public static void UnpackSpan(in ReadOnlySpan<sbyte4> source, Span<uint4> destination, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => UnpackSpan(in source, destination, PackUtils.SByte.ToUInt(mode));

    /// <summary>
    /// Converts the specified input vector span to an output vector span with <see cref="uint"/> components.
    /// </summary>
    /// <param name="source">Input vector span.</param>
    /// <param name="destination">Output vector span.</param>
    /// <param name="mode">Integer conversion mode.</param>
    /// <exception cref="ArgumentException">Destination span is to small.</exception>
    public static void UnpackSpan(in ReadOnlySpan<byte4> source, Span<uint4> destination, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast)
        => UnpackSpan(in source, destination, PackUtils.Byte.ToUInt(mode));

    /// <summary>
    /// Converts the specified input vector span to an output vector span with <see cref="uint"/> components.
    /// </summary>
    /// <param name="source">Input vector span.</param>
    /// <param name="destination">Output vector span.</param>
    /// <param name="mode">Integer conversion mode.</param>
    /// <exception cref="ArgumentException">Destination span is to small.</exception>
    public static void UnpackSpan(in ReadOnlySpan<short4> source, Span<uint4> destination, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => UnpackSpan(in source, destination, PackUtils.Short.ToUInt(mode));

    /// <summary>
    /// Converts the specified input vector span to an output vector span with <see cref="uint"/> components.
    /// </summary>
    /// <param name="source">Input vector span.</param>
    /// <param name="destination">Output vector span.</param>
    /// <param name="mode">Integer conversion mode.</param>
    /// <exception cref="ArgumentException">Destination span is to small.</exception>
    public static void UnpackSpan(in ReadOnlySpan<ushort4> source, Span<uint4> destination, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast)
        => UnpackSpan(in source, destination, PackUtils.UShort.ToUInt(mode));

    /// <summary>
    /// Converts the specified input vector span to an output vector span with <see cref="uint"/> components.
    /// </summary>
    /// <param name="source">Input vector span.</param>
    /// <param name="destination">Output vector span.</param>
    /// <param name="mode">Integer conversion mode.</param>
    /// <exception cref="ArgumentException">Destination span is to small.</exception>
    public static void UnpackSpan(in ReadOnlySpan<int4> source, Span<uint4> destination, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => UnpackSpan(in source, destination, PackUtils.Int.ToUInt(mode));

    /// <summary>
    /// Converts the specified input vector span to an output vector span with <see cref="uint"/> components.
    /// </summary>
    /// <param name="source">Input vector span.</param>
    /// <param name="destination">Output vector span.</param>
    /// <param name="mode">Conversion mode.</param>
    /// <exception cref="ArgumentException">Destination span is to small.</exception>
    public static void PackSpan(in ReadOnlySpan<float4> source, Span<uint4> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => PackSpan(in source, destination, PackUtils.Float.ToUInt(mode));

    /// <summary>
    /// Converts the specified input vector span to an output vector span with <see cref="uint"/> components.
    /// </summary>
    /// <param name="source">Input vector span.</param>
    /// <param name="destination">Output vector span.</param>
    /// <param name="mode">Conversion mode.</param>
    /// <exception cref="ArgumentException">Destination span is to small.</exception>
    public static void PackSpan(in ReadOnlySpan<double4> source, Span<uint4> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => PackSpan(in source, destination, PackUtils.Double.ToUInt(mode));
}

public partial struct uint4
{
    /// <summary>
    /// Gets a <see cref="uint2"/> value from components X and Y.
    /// </summary>
    [XmlIgnore]
    public uint2 XY
    {
        // Like every swizzle here, this is marked XmlIgnore, so XmlSerializer does not write the
        // same components again under extra names. The getter builds a new uint2, so changing the
        // returned value does not touch this vector.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, Y);
        // This writes only X and Y; Z and W keep their values.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Y = value.Y; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components X and Z.
    /// </summary>
    [XmlIgnore]
    public uint2 XZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Z = value.Y; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components Y and X.
    /// </summary>
    [XmlIgnore]
    public uint2 YX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, X);
        // This crosses the pair over: value.X goes to Y and value.Y goes to X. So (1, 2, 3, 4)
        // with YX = (8, 9) becomes (9, 8, 3, 4).
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; X = value.Y; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components Y and Z.
    /// </summary>
    [XmlIgnore]
    public uint2 YZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; Z = value.Y; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components Z and X.
    /// </summary>
    [XmlIgnore]
    public uint2 ZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, X);
        // Z takes the first component and X the second, so (1, 2, 3, 4) with ZX = (8, 9) becomes
        // (9, 2, 8, 4).
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; X = value.Y; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components Z and Y.
    /// </summary>
    [XmlIgnore]
    public uint2 ZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; Y = value.Y; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components W and Y.
    /// </summary>
    [XmlIgnore]
    public uint2 WY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Y = value.Y; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components W and Z.
    /// </summary>
    [XmlIgnore]
    public uint2 WZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Z = value.Y; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components Y and W.
    /// </summary>
    [XmlIgnore]
    public uint2 YW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; W = value.Y; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components Z and W.
    /// </summary>
    [XmlIgnore]
    public uint2 ZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; W = value.Y; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components X and W.
    /// </summary>
    [XmlIgnore]
    public uint2 XW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; W = value.Y; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components W and X.
    /// </summary>
    [XmlIgnore]
    public uint2 WX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, X);
        // W takes the first component and X the second, so (1, 2, 3, 4) with WX = (8, 9) becomes
        // (9, 2, 3, 8).
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; X = value.Y; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components X, Y, and Z.
    /// </summary>
    [XmlIgnore]
    public uint3 XYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, Y, Z);
        // This sets X, Y and Z from the uint3 and leaves W alone. Every swizzle setter here names
        // distinct components, so the order of the writes does not change the result.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Y = value.Y; Z = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components X, Z, and Y.
    /// </summary>
    [XmlIgnore]
    public uint3 XZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, Z, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Z = value.Y; Y = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components Y, X, and Z.
    /// </summary>
    [XmlIgnore]
    public uint3 YXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, X, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; X = value.Y; Z = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components Y, Z, and X.
    /// </summary>
    [XmlIgnore]
    public uint3 YZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, Z, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; Z = value.Y; X = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components Z, X, and Y.
    /// </summary>
    [XmlIgnore]
    public uint3 ZXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, X, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; X = value.Y; Y = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components Z, Y, and X.
    /// </summary>
    [XmlIgnore]
    public uint3 ZYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, Y, X);
        // This reverses the three components: value.X goes to Z and value.Z goes to X. So (1, 2,
        // 3, 4) with ZYX = (7, 8, 9) becomes (9, 8, 7, 4).
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; Y = value.Y; X = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components W, Y, and Z.
    /// </summary>
    [XmlIgnore]
    public uint3 WYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, Y, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Y = value.Y; Z = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components W, Z, and Y.
    /// </summary>
    [XmlIgnore]
    public uint3 WZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, Z, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Z = value.Y; Y = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components Y, W, and Z.
    /// </summary>
    [XmlIgnore]
    public uint3 YWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, W, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; W = value.Y; Z = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components Y, Z, and W.
    /// </summary>
    [XmlIgnore]
    public uint3 YZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, Z, W);
        // This leaves X untouched, so (1, 2, 3, 4) with YZW = (7, 8, 9) becomes (1, 7, 8, 9).
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; Z = value.Y; W = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components Z, W, and Y.
    /// </summary>
    [XmlIgnore]
    public uint3 ZWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, W, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; W = value.Y; Y = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components Z, Y, and W.
    /// </summary>
    [XmlIgnore]
    public uint3 ZYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, Y, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; Y = value.Y; W = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components X, W, and Z.
    /// </summary>
    [XmlIgnore]
    public uint3 XWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, W, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; W = value.Y; Z = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components X, Z, and W.
    /// </summary>
    [XmlIgnore]
    public uint3 XZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, Z, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Z = value.Y; W = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components W, X, and Z.
    /// </summary>
    [XmlIgnore]
    public uint3 WXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, X, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; X = value.Y; Z = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components W, Z, and X.
    /// </summary>
    [XmlIgnore]
    public uint3 WZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, Z, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Z = value.Y; X = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components Z, X, and W.
    /// </summary>
    [XmlIgnore]
    public uint3 ZXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, X, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; X = value.Y; W = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components Z, W, and X.
    /// </summary>
    [XmlIgnore]
    public uint3 ZWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, W, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; W = value.Y; X = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components X, Y, and W.
    /// </summary>
    [XmlIgnore]
    public uint3 XYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, Y, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Y = value.Y; W = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components X, W, and Y.
    /// </summary>
    [XmlIgnore]
    public uint3 XWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, W, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; W = value.Y; Y = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components Y, X, and W.
    /// </summary>
    [XmlIgnore]
    public uint3 YXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, X, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; X = value.Y; W = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components Y, W, and X.
    /// </summary>
    [XmlIgnore]
    public uint3 YWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, W, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; W = value.Y; X = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components W, X, and Y.
    /// </summary>
    [XmlIgnore]
    public uint3 WXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, X, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; X = value.Y; Y = value.Z; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components W, Y, and X.
    /// </summary>
    [XmlIgnore]
    public uint3 WYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, Y, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Y = value.Y; X = value.Z; }
    }

    /// <summary>
    /// Gets or sets a <see cref="uint4"/> value from components X, Y, Z, and W.
    /// </summary>
    [XmlIgnore]
    public uint4 XYZW
    {
        // This is the identity swizzle: the getter copies the whole value and the setter replaces
        // all four components at once.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => this;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => this = value;
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components X, Y, W, and Z.
    /// </summary>
    [XmlIgnore]
    public uint4 XYWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, Y, W, Z);
        // This swaps the last two lanes, so (1, 2, 3, 4).XYWZ is (1, 2, 4, 3). Assigning (5, 6, 7,
        // 8) stores W = 7 and Z = 8.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Y = value.Y; W = value.Z; Z = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components X, Z, Y, and W.
    /// </summary>
    [XmlIgnore]
    public uint4 XZYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, Z, Y, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Z = value.Y; Y = value.Z; W = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components X, Z, W, and Y.
    /// </summary>
    [XmlIgnore]
    public uint4 XZWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, Z, W, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Z = value.Y; W = value.Z; Y = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components X, W, Z, and Y.
    /// </summary>
    [XmlIgnore]
    public uint4 XWZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, W, Z, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; W = value.Y; Z = value.Z; Y = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components Y, X, Z, and W.
    /// </summary>
    [XmlIgnore]
    public uint4 YXZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, X, Z, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; X = value.Y; Z = value.Z; W = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components Y, X, W, and Z.
    /// </summary>
    [XmlIgnore]
    public uint4 YXWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, X, W, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; X = value.Y; W = value.Z; Z = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components Y, Z, X, and W.
    /// </summary>
    [XmlIgnore]
    public uint4 YZXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, Z, X, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; Z = value.Y; X = value.Z; W = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components Y, Z, W, and X.
    /// </summary>
    [XmlIgnore]
    public uint4 YZWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, Z, W, X);
        // This rotates left by one lane, so (1, 2, 3, 4).YZWX is (2, 3, 4, 1). The setter puts
        // value.W into X, which undoes the getter.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; Z = value.Y; W = value.Z; X = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components Y, W, X, and Z.
    /// </summary>
    [XmlIgnore]
    public uint4 YWXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, W, X, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; W = value.Y; X = value.Z; Z = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components Y, W, Z, and X.
    /// </summary>
    [XmlIgnore]
    public uint4 YWZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, W, Z, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; W = value.Y; Z = value.Z; X = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components Z, X, Y, and W.
    /// </summary>
    [XmlIgnore]
    public uint4 ZXYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, X, Y, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; X = value.Y; Y = value.Z; W = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components Z, X, W, and Y.
    /// </summary>
    [XmlIgnore]
    public uint4 ZXWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, X, W, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; X = value.Y; W = value.Z; Y = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components Z, Y, X, and W.
    /// </summary>
    [XmlIgnore]
    public uint4 ZYXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, Y, X, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; Y = value.Y; X = value.Z; W = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components Z, Y, W, and X.
    /// </summary>
    [XmlIgnore]
    public uint4 ZYWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, Y, W, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; Y = value.Y; W = value.Z; X = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components Z, W, X, and Y.
    /// </summary>
    [XmlIgnore]
    public uint4 ZWXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, W, X, Y);
        // This swaps the two halves, so (1, 2, 3, 4).ZWXY is (3, 4, 1, 2). Applying it twice gives
        // back the original order.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; W = value.Y; X = value.Z; Y = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components Z, W, Y, and X.
    /// </summary>
    [XmlIgnore]
    public uint4 ZWYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, W, Y, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; W = value.Y; Y = value.Z; X = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components W, X, Y, and Z.
    /// </summary>
    [XmlIgnore]
    public uint4 WXYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, X, Y, Z);
        // This rotates right by one lane, so (1, 2, 3, 4).WXYZ is (4, 1, 2, 3). The setter stores
        // value.X in W, so reading and then writing WXYZ leaves the vector unchanged.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; X = value.Y; Y = value.Z; Z = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components W, X, Z, and Y.
    /// </summary>
    [XmlIgnore]
    public uint4 WXZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, X, Z, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; X = value.Y; Z = value.Z; Y = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components W, Y, X, and Z.
    /// </summary>
    [XmlIgnore]
    public uint4 WYXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, Y, X, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Y = value.Y; X = value.Z; Z = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components W, Y, Z, and X.
    /// </summary>
    [XmlIgnore]
    public uint4 WYZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, Y, Z, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Y = value.Y; Z = value.Z; X = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components W, Z, X, and Y.
    /// </summary>
    [XmlIgnore]
    public uint4 WZXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, Z, X, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Z = value.Y; X = value.Z; Y = value.W; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components W, Z, Y, and X.
    /// </summary>
    [XmlIgnore]
    public uint4 WZYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, Z, Y, X);
        // This is a full reversal, so (1, 2, 3, 4).WZYX is (4, 3, 2, 1). Assigning (5, 6, 7, 8)
        // stores W = 5 and X = 8.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Z = value.Y; Y = value.Z; X = value.W; }
    }
}

public partial struct uint4
{
    /// <summary>
    /// Gets or sets the R component.
    /// </summary>
    [XmlIgnore]
    public uint R
    {
        // R, G, B and A are aliases of X, Y, Z and W with no storage of their own, so writing R
        // changes X. XmlIgnore keeps each component from being serialized twice.
        readonly get => X;
        set => X = value;
    }

    /// <summary>
    /// Gets or sets the G component.
    /// </summary>
    [XmlIgnore]
    public uint G
    {
        readonly get => Y;
        set => Y = value;
    }

    /// <summary>
    /// Gets or sets the B component.
    /// </summary>
    [XmlIgnore]
    public uint B
    {
        readonly get => Z;
        set => Z = value;
    }

    /// <summary>
    /// Gets or sets the A component.
    /// </summary>
    [XmlIgnore]
    public uint A
    {
        readonly get => W;
        set => W = value;
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components R and G.
    /// </summary>
    [XmlIgnore]
    public uint2 RG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(R, G);
        // R and G take the first and second components of value, leaving B and A unchanged.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; G = value.G; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components R and B.
    /// </summary>
    [XmlIgnore]
    public uint2 RB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(R, B);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; B = value.G; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components G and R.
    /// </summary>
    [XmlIgnore]
    public uint2 GR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(G, R);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; R = value.G; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components G and B.
    /// </summary>
    [XmlIgnore]
    public uint2 GB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(G, B);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; B = value.G; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components B and R.
    /// </summary>
    [XmlIgnore]
    public uint2 BR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(B, R);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; R = value.G; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components B and G.
    /// </summary>
    [XmlIgnore]
    public uint2 BG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(B, G);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; G = value.G; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components A and G.
    /// </summary>
    [XmlIgnore]
    public uint2 AG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(A, G);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; G = value.G; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components A and B.
    /// </summary>
    [XmlIgnore]
    public uint2 AB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(A, B);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; B = value.G; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components G and A.
    /// </summary>
    [XmlIgnore]
    public uint2 GA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(G, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; A = value.G; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components B and A.
    /// </summary>
    [XmlIgnore]
    public uint2 BA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(B, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; A = value.G; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components R and A.
    /// </summary>
    [XmlIgnore]
    public uint2 RA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(R, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; A = value.G; }
    }

    /// <summary>
    /// Gets a <see cref="uint2"/> value from components A and R.
    /// </summary>
    [XmlIgnore]
    public uint2 AR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(A, R);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; R = value.G; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components R, G, and B.
    /// </summary>
    [XmlIgnore]
    public uint3 RGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(R, G, B);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; G = value.G; B = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components R, B, and G.
    /// </summary>
    [XmlIgnore]
    public uint3 RBG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(R, B, G);
        // G and B cross over: (1, 2, 3, 4) with RBG = (7, 8, 9) becomes (7, 9, 8, 4).
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; B = value.G; G = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components G, R, and B.
    /// </summary>
    [XmlIgnore]
    public uint3 GRB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(G, R, B);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; R = value.G; B = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components G, B, and R.
    /// </summary>
    [XmlIgnore]
    public uint3 GBR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(G, B, R);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; B = value.G; R = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components B, R, and G.
    /// </summary>
    [XmlIgnore]
    public uint3 BRG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(B, R, G);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; R = value.G; G = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components B, G, and R.
    /// </summary>
    [XmlIgnore]
    public uint3 BGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(B, G, R);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; G = value.G; R = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components A, G, and B.
    /// </summary>
    [XmlIgnore]
    public uint3 AGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(A, G, B);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; G = value.G; B = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components A, B, and G.
    /// </summary>
    [XmlIgnore]
    public uint3 ABG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(A, B, G);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; B = value.G; G = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components G, A, and B.
    /// </summary>
    [XmlIgnore]
    public uint3 GAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(G, A, B);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; A = value.G; B = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components G, B, and A.
    /// </summary>
    [XmlIgnore]
    public uint3 GBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(G, B, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; B = value.G; A = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components B, A, and G.
    /// </summary>
    [XmlIgnore]
    public uint3 BAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(B, A, G);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; A = value.G; G = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components B, G, and A.
    /// </summary>
    [XmlIgnore]
    public uint3 BGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(B, G, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; G = value.G; A = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components R, A, and B.
    /// </summary>
    [XmlIgnore]
    public uint3 RAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(R, A, B);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; A = value.G; B = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components R, B, and A.
    /// </summary>
    [XmlIgnore]
    public uint3 RBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(R, B, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; B = value.G; A = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components A, R, and B.
    /// </summary>
    [XmlIgnore]
    public uint3 ARB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(A, R, B);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; R = value.G; B = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components A, B, and R.
    /// </summary>
    [XmlIgnore]
    public uint3 ABR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(A, B, R);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; B = value.G; R = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components B, R, and A.
    /// </summary>
    [XmlIgnore]
    public uint3 BRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(B, R, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; R = value.G; A = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components B, A, and R.
    /// </summary>
    [XmlIgnore]
    public uint3 BAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(B, A, R);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; A = value.G; R = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components R, G, and A.
    /// </summary>
    [XmlIgnore]
    public uint3 RGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(R, G, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; G = value.G; A = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components R, A, and G.
    /// </summary>
    [XmlIgnore]
    public uint3 RAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(R, A, G);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; A = value.G; G = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components G, R, and A.
    /// </summary>
    [XmlIgnore]
    public uint3 GRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(G, R, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; R = value.G; A = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components G, A, and R.
    /// </summary>
    [XmlIgnore]
    public uint3 GAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(G, A, R);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; A = value.G; R = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components A, R, and G.
    /// </summary>
    [XmlIgnore]
    public uint3 ARG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(A, R, G);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; R = value.G; G = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint3"/> value from components A, G, and R.
    /// </summary>
    [XmlIgnore]
    public uint3 AGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(A, G, R);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; G = value.G; R = value.B; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components R, G, B, and A.
    /// </summary>
    [XmlIgnore]
    public uint4 RGBA
    {
        // This behaves the same as XYZW: it reads or replaces the whole value.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => this;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => this = value;
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components R, G, A, and B.
    /// </summary>
    [XmlIgnore]
    public uint4 RGAB
    {
        // The getter is built from X, Y, W, Z because R, G, A, B are those fields, so (1, 2, 3,
        // 4).RGAB is (1, 2, 4, 3).
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, Y, W, Z);
        // Value's third component goes to A and its fourth to B, which is the inverse of the
        // getter.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; G = value.G; A = value.B; B = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components R, B, G, and A.
    /// </summary>
    [XmlIgnore]
    public uint4 RBGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, Z, Y, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; B = value.G; G = value.B; A = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components R, B, A, and G.
    /// </summary>
    [XmlIgnore]
    public uint4 RBAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, Z, W, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; B = value.G; A = value.B; G = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components R, A, G, and B.
    /// </summary>
    [XmlIgnore]
    public uint4 RAGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, W, Y, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; A = value.G; G = value.B; B = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components R, A, B, and G.
    /// </summary>
    [XmlIgnore]
    public uint4 RABG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(X, W, Z, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; A = value.G; B = value.B; G = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components G, R, B, and A.
    /// </summary>
    [XmlIgnore]
    public uint4 GRBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, X, Z, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; R = value.G; B = value.B; A = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components G, R, A, and B.
    /// </summary>
    [XmlIgnore]
    public uint4 GRAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, X, W, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; R = value.G; A = value.B; B = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components G, B, R, and A.
    /// </summary>
    [XmlIgnore]
    public uint4 GBRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, Z, X, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; B = value.G; R = value.B; A = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components G, B, A, and R.
    /// </summary>
    [XmlIgnore]
    public uint4 GBAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, Z, W, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; B = value.G; A = value.B; R = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components G, A, R, and B.
    /// </summary>
    [XmlIgnore]
    public uint4 GARB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, W, X, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; A = value.G; R = value.B; B = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components G, A, B, and R.
    /// </summary>
    [XmlIgnore]
    public uint4 GABR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Y, W, Z, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; A = value.G; B = value.B; R = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components B, R, G, and A.
    /// </summary>
    [XmlIgnore]
    public uint4 BRGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, X, Y, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; R = value.G; G = value.B; A = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components B, R, A, and G.
    /// </summary>
    [XmlIgnore]
    public uint4 BRAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, X, W, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; R = value.G; A = value.B; G = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components B, G, R, and A.
    /// </summary>
    [XmlIgnore]
    public uint4 BGRA
    {
        // This swaps R and B only, so (10, 20, 30, 255) reads as (30, 20, 10, 255).
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, Y, X, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; G = value.G; R = value.B; A = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components B, G, A, and R.
    /// </summary>
    [XmlIgnore]
    public uint4 BGAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, Y, W, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; G = value.G; A = value.B; R = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components B, A, R, and G.
    /// </summary>
    [XmlIgnore]
    public uint4 BARG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, W, X, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; A = value.G; R = value.B; G = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components B, A, G, and R.
    /// </summary>
    [XmlIgnore]
    public uint4 BAGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Z, W, Y, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; A = value.G; G = value.B; R = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components A, R, G, and B.
    /// </summary>
    [XmlIgnore]
    public uint4 ARGB
    {
        // (R, G, B, A) = (10, 20, 30, 255) reads as (255, 10, 20, 30). The setter takes A from
        // value's first component, so assigning the read value back restores the original.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, X, Y, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; R = value.G; G = value.B; B = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components A, R, B, and G.
    /// </summary>
    [XmlIgnore]
    public uint4 ARBG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, X, Z, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; R = value.G; B = value.B; G = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components A, G, R, and B.
    /// </summary>
    [XmlIgnore]
    public uint4 AGRB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, Y, X, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; G = value.G; R = value.B; B = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components A, G, B, and R.
    /// </summary>
    [XmlIgnore]
    public uint4 AGBR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, Y, Z, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; G = value.G; B = value.B; R = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components A, B, R, and G.
    /// </summary>
    [XmlIgnore]
    public uint4 ABRG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, Z, X, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; B = value.G; R = value.B; G = value.A; }
    }

    /// <summary>
    /// Gets a <see cref="uint4"/> value from components A, B, G, and R.
    /// </summary>
    [XmlIgnore]
    public uint4 ABGR
    {
        // This is a full reversal, so (10, 20, 30, 255) reads as (255, 30, 20, 10). The setter
        // mirrors it, with R taken from value's fourth component.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(W, Z, Y, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; B = value.G; G = value.B; R = value.A; }
    }
}
