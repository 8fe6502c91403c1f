using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using CommunityToolkit.HighPerformance;

namespace Ellatix.Numerics;

/// <summary>
/// Represents a four-dimensional vector of elements with <see cref="short"/> type arguments.
/// </summary>
public partial struct short4 : IVector4<short4, short>
{
    /// <summary>
    /// Copies the components of the vector to the destination span.
    /// </summary>
    /// <exception cref="ArgumentException">The destination is shorter than <see cref="ComponentCount"/>.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<short> destination)
    {
        // WriteUnaligned performs no bounds check, so this length test is what keeps the 8-byte
        // write inside the destination. An empty span fails here. With a longer span, everything
        // past index 3 is left untouched.
        if (destination.Length < ComponentCount)
        {
            throw new ArgumentException("Length must be at least 4.", nameof(destination));
        }

        // This writes the whole struct as one 8-byte block (4 components of 2 bytes each). It
        // relies on X, Y, Z and W lying back to back in that order, and the indexer and span
        // constructor rely on the same layout. The write is unaligned because a span of short only
        // guarantees 2-byte alignment.
        Unsafe.WriteUnaligned(ref Unsafe.As<short, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    /// <summary>
    /// Attempts to copy the components of the vector to the destination span.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<short> destination)
    {
        // A span that is too short gets false and nothing is written, so a failed call leaves the
        // destination unchanged.
        if (destination.Length < ComponentCount)
        {
            return false;
        }

        Unsafe.WriteUnaligned(ref Unsafe.As<short, byte>(ref MemoryMarshal.GetReference(destination)), this);
        return true;
    }

    /// <inheritdoc />
    public override readonly int GetHashCode()
        => HashCode.Combine(X, Y, Z, W);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(short4 other)
        => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z) && W.Equals(other.W);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj)
        => obj is short4 other && Equals(other);

    /// <summary>
    /// This compares the same four fields as Equals(short4), so == and Equals agree. Keep them in
    /// step if either changes.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(short4 a, short4 b)
        => a.X == b.X && a.Y == b.Y && a.Z == b.Z && a.W == b.W;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(short4 a, short4 b) => !(a == b);

    /// <inheritdoc />
    public override readonly string ToString()
        => ToString("G", CultureInfo.CurrentCulture);

    /// <summary>
    /// Formats the vector using the specified format and the current culture.
    /// </summary>
    public readonly string ToString(string? format)
        => ToString(format, CultureInfo.CurrentCulture);

    /// <inheritdoc />
    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // The culture's group separator, followed by a space, goes between components. With the
        // invariant culture that separator is ",", so (1, 2, 3, 4) formats as "<1, 2, 3, 4>".
        string separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        // The same format and provider apply to every component. With the invariant culture, "X4"
        // on (255, -1, 0, 16) gives "<00FF, FFFF, 0000, 0010>".
        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}{separator} {Z.ToString(format, formatProvider)}{separator} {W.ToString(format, formatProvider)}>";
    }

    /// <inheritdoc />
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<short4, short>(this, destination, out charsWritten, format, provider);

    /// <inheritdoc />
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<short4, short>(this, destination, out bytesWritten, format, provider);

    /// <summary>
    /// The Parse and TryParse overloads that take no style default to NumberStyles.Integer, the
    /// same default short.Parse uses.
    /// </summary>
    public static short4 Parse(string s, IFormatProvider? provider)
    {
        // string.AsSpan turns null into an empty span. Without this check, a null string would
        // surface as a FormatException rather than ArgumentNullException.
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), NumberStyles.Integer, provider);
    }

    public static short4 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
        => Parse(s, NumberStyles.Integer, provider);

    public static short4 Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), style, provider);
    }

    public static short4 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // Every Parse overload ends here, so the parsing rules live in StringHelpers.TryParse.
        // Parse differs from TryParse only by throwing.
        if (!TryParse(s, style, provider, out var result))
        {
            // The message embeds the whole input text.
            throw new FormatException($"'{s}' is not in a valid short4 format.");
        }

        return result;
    }

    /// <summary>
    /// A null string becomes an empty span here and is passed on to the parser rather than being
    /// rejected at this point.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out short4 result)
        => TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);

    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out short4 result)
        => TryParse(s, NumberStyles.Integer, provider, out result);

    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out short4 result)
        => TryParse(s.AsSpan(), style, provider, out result);

    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out short4 result)
        => StringHelpers.TryParse<short4, short>(s, style, provider, out result);

    /// <summary>
    /// Gets the size in bytes of a scalar element of <see cref="short4"/>.
    /// </summary>
    public static int ComponentSize => 2;

    /// <summary>
    /// Gets the scalar element count of <see cref="short4"/>.
    /// </summary>
    public static int ComponentCount => 4;

    /// <inheritdoc />
    short IVector4<short4, short>.X { readonly get => this.X; set => this.X = value; }

    /// <inheritdoc />
    short IVector4<short4, short>.Y { readonly get => this.Y; set => this.Y = value; }

    /// <inheritdoc />
    short IVector4<short4, short>.Z { readonly get => this.Z; set => this.Z = value; }

    /// <inheritdoc />
    short IVector4<short4, short>.W { readonly get => this.W; set => this.W = value; }

    /// <summary>
    /// Initializes a new instance of the <see cref="short4"/> struct.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public short4(short x, short y, short z, short w)
    {
        this.X = x;
        this.Y = y;
        this.Z = z;
        this.W = w;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="short4"/> struct.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public short4(short xyzw)
        : this(xyzw, xyzw, xyzw, xyzw)
    { }

    /// <summary>
    /// Initializes a new instance of the <see cref="short4"/> struct.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public short4(short3 xyz, short w)
        : this(xyz.X, xyz.Y, xyz.Z, w)
    { }

    /// <summary>
    /// Initializes a new instance of the <see cref="short4"/> struct.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public short4(short2 xy, short2 zw)
        : this(xy.X, xy.Y, zw.X, zw.Y)
    { }

    /// <summary>
    /// Initializes a new instance of the <see cref="short4"/> struct.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public short4(short2 xy, short z, short w)
        : this(xy.X, xy.Y, z, w)
    { }

    /// <summary>
    /// Initializes a new instance of the <see cref="short4"/> struct.
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException">
    /// The length of <paramref name="span"/> is smaller than the length required for a value of the type
    /// <see cref="short4"/> (<see cref="ComponentCount"/>).
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public short4(ReadOnlySpan<short> span)
    {
        // Only the first four elements are read, and a longer span is accepted with the rest
        // ignored. A short span throws ArgumentOutOfRangeException here, while CopyTo throws
        // ArgumentException for the same shortfall.
        if (span.Length < 4)
        {
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 4.");
        }

        // The 8 bytes are read as one unaligned block, using the same X, Y, Z, W layout that
        // CopyTo writes. IComponentTuple.Create comes through here, so it gets the same length
        // check.
        this = Unsafe.ReadUnaligned<short4>(
            in Unsafe.As<short, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static short4 IComponentTuple<short4, short>.Create(ReadOnlySpan<short> span)
        => new(span);

    /// <summary>
    /// A unit vector aligned with the X axis.
    /// </summary>
    public static short4 UnitX => new short4(1, 0, 0, 0);

    /// <summary>
    /// A unit vector aligned with the Y axis.
    /// </summary>
    public static short4 UnitY => new short4(0, 1, 0, 0);

    /// <summary>
    /// A unit vector aligned with the Z axis.
    /// </summary>
    public static short4 UnitZ => new short4(0, 0, 1, 0);

    /// <summary>
    /// A unit vector aligned with the W axis.
    /// </summary>
    public static short4 UnitW => new short4(0, 0, 0, 1);

    /// <summary>
    /// Gets or sets the component at the specified index.
    /// </summary>
    /// <param name="index">The index of the element to access, where 0 corresponds to the first component.</param>
    /// <returns>The component at the specified index.</returns>
    /// <exception cref="ArgumentOutOfRangeException">The index does not refer to a valid component.</exception>
    public short this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // Casting to uint folds the negative check into the upper bound. An index of -1
            // becomes 4294967295, which fails the same >= 4 test.
            if ((uint)index >= 4)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            // A readonly getter only holds a readonly reference to X. Unsafe.AsRef drops that so
            // Unsafe.Add can step index shorts past X; the value is only read.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            if ((uint)index >= 4)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            // Indices 0 to 3 map to X, Y, Z and W in field order, the same layout CopyTo and
            // AsSpan depend on.
            Unsafe.Add(ref X, index) = value;
        }
    }

    /// <summary>
    /// Receives the values of the vector, deconstructing it into a list of components.
    /// </summary>
    /// <param name="x">The first component.</param>
    /// <param name="y">The second component.</param>
    /// <param name="z">The third component.</param>
    /// <param name="w">The fourth component.</param>
    public readonly void Deconstruct(out short x, out short y, out short z, out short w)
    {
        x = X;
        y = Y;
        z = Z;
        w = W;
    }

    /// <summary>
    /// Gets a span over the components of the vector.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<short> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<short4, short>(ref this), 4);

    /// <summary>
    /// Gets a read-only span over the components of the vector.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<short> AsReadOnlySpan()
        => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<short4, short>(ref Unsafe.AsRef(in this)), 4);

    /// <summary>
    /// Returns the length of the vector in scalar components.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float Length()
        => (float)Math.Sqrt((double)X * X + (double)Y * Y + (double)Z * Z + (double)W * W);

    /// <summary>
    /// Returns the squared length of the vector in scalar components.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly int LengthSquared()
        => short4.Dot(this, this);

    /// <summary>
    /// Returns the distance between the supplied vectors.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Distance(short4 a, short4 b)
        => (float)Math.Sqrt(((double)a.X - b.X) * ((double)a.X - b.X) + ((double)a.Y - b.Y) * ((double)a.Y - b.Y) + ((double)a.Z - b.Z) * ((double)a.Z - b.Z) + ((double)a.W - b.W) * ((double)a.W - b.W));

    /// <summary>
    /// Returns the squared distance between the supplied positions.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long DistanceSquared(short4 a, short4 b)
        => ((long)a.X - b.X) * ((long)a.X - b.X) + ((long)a.Y - b.Y) * ((long)a.Y - b.Y) + ((long)a.Z - b.Z) * ((long)a.Z - b.Z) + ((long)a.W - b.W) * ((long)a.W - b.W);

    /// <summary>
    /// Returns the dot product of the supplied vectors.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int Dot(short4 a, short4 b)
        => (int)(a.X * b.X + a.Y * b.Y + a.Z * b.Z + a.W * b.W);

    /// <summary>
    /// IBinaryNumber expects a single bool, so the vector counts as a power of two only when all
    /// four components are. The public IsPow2 below gives the per-component answer. short.IsPow2 is
    /// false for zero and for negatives.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<short4>.IsPow2(short4 value)
        => short.IsPow2(value.X) && short.IsPow2(value.Y) && short.IsPow2(value.Z) && short.IsPow2(value.W);

    /// <summary>
    /// short.Log2 throws for a negative component and returns 0 for zero. For example, Log2 of (0,
    /// 1, 2, 8) is (0, 0, 1, 3).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 Log2(short4 value)
        => new (short.Log2(value.X), short.Log2(value.Y), short.Log2(value.Z), short.Log2(value.W));

    /// <summary>
    /// Operands are promoted to int for &amp;, | and ^. The result always fits back into 16 bits,
    /// so the cast loses nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 operator &(short4 a, short4 b)
        => new ((short)(a.X & b.X), (short)(a.Y & b.Y), (short)(a.Z & b.Z), (short)(a.W & b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 operator |(short4 a, short4 b)
        => new ((short)(a.X | b.X), (short)(a.Y | b.Y), (short)(a.Z | b.Z), (short)(a.W | b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 operator ^(short4 a, short4 b)
        => new ((short)(a.X ^ b.X), (short)(a.Y ^ b.Y), (short)(a.Z ^ b.Z), (short)(a.W ^ b.W));

    /// <summary>
    /// ~ on the promoted int also sets the upper 16 bits, which the cast drops, so ~0 gives -1 per
    /// component.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 operator ~(short4 value)
        => new ((short)~value.X, (short)~value.Y, (short)~value.Z, (short)~value.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsPow2(short4 value)
        => new (short.IsPow2(value.X), short.IsPow2(value.Y), short.IsPow2(value.Z), short.IsPow2(value.W));

    /// <summary>
    /// The count covers the 16-bit pattern, so -1 gives 16 and short.MinValue gives 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 PopCount(short4 value)
        => new (short.PopCount(value.X), short.PopCount(value.Y), short.PopCount(value.Z), short.PopCount(value.W));

    /// <summary>
    /// A zero component gives 16 from both LeadingZeroCount and TrailingZeroCount. Any negative
    /// component has 0 leading zeros.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 LeadingZeroCount(short4 value)
        => new (short.LeadingZeroCount(value.X), short.LeadingZeroCount(value.Y), short.LeadingZeroCount(value.Z), short.LeadingZeroCount(value.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 TrailingZeroCount(short4 value)
        => new (short.TrailingZeroCount(value.X), short.TrailingZeroCount(value.Y), short.TrailingZeroCount(value.Z), short.TrailingZeroCount(value.W));

    /// <summary>
    /// Rotation stays within each 16-bit component and the amount is taken modulo 16, so rotating 1
    /// left by 17 gives 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 RotateLeft(short4 value, int rotateAmount)
        => new (short.RotateLeft(value.X, rotateAmount), short.RotateLeft(value.Y, rotateAmount), short.RotateLeft(value.Z, rotateAmount), short.RotateLeft(value.W, rotateAmount));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 RotateRight(short4 value, int rotateAmount)
        => new (short.RotateRight(value.X, rotateAmount), short.RotateRight(value.Y, rotateAmount), short.RotateRight(value.Z, rotateAmount), short.RotateRight(value.W, rotateAmount));

    /// <summary>
    /// Zero, One and NegativeOne are properties that build a new value on every read, so no caller
    /// can alter a shared instance.
    /// </summary>
    public static short4 Zero => new ((short)0);

    public static short4 One => new ((short)1);

    static short4 IAdditiveIdentity<short4, short4>.AdditiveIdentity => Zero;

    static short4 IMultiplicativeIdentity<short4, short4>.MultiplicativeIdentity => One;

    static int INumberBase<short4>.Radix => 2;

    /// <summary>
    /// Unlike short.Abs, which throws for short.MinValue, this keeps that value as it is. -(-32768)
    /// is 32768 in int, and the cast back to short gives -32768 again.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 Abs(short4 value)
        => new (
            WrappingAbs(value.X),
            WrappingAbs(value.Y),
            WrappingAbs(value.Z),
            WrappingAbs(value.W));

    /// <summary>
    /// The negation happens in int and the cast keeps only the low 16 bits, so this never throws.
    /// Only short.MinValue maps to itself.
    /// </summary>
    static short WrappingAbs(short value)
        => (short)(value < 0 ? -value : value);

    /// <summary>
    /// short has no non-canonical, complex, imaginary, infinite, NaN or subnormal values, so these
    /// answers are the same for every input.
    /// </summary>
    static bool INumberBase<short4>.IsCanonical(short4 value) => true;

    static bool INumberBase<short4>.IsComplexNumber(short4 value) => false;

    static bool INumberBase<short4>.IsImaginaryNumber(short4 value) => false;

    /// <summary>
    /// The INumberBase checks return one bool for the whole vector and hold only when all four
    /// components pass. The public static methods of the same names return a bool4 per component.
    /// Under these checks, (1, 2, 3, 4) is neither even nor odd.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<short4>.IsEvenInteger(short4 value)
        => (value.X & 1) == 0 && (value.Y & 1) == 0 && (value.Z & 1) == 0 && (value.W & 1) == 0;

    /// <summary>
    /// For a negative component, int promotion keeps the low bit, so -3 &amp; 1 is 1 and the
    /// component counts as odd.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<short4>.IsOddInteger(short4 value)
        => (value.X & 1) == 1 && (value.Y & 1) == 1 && (value.Z & 1) == 1 && (value.W & 1) == 1;

    /// <summary>
    /// Because the test is all-or-nothing, a vector with mixed signs such as (-1, 1, 0, 0) is
    /// neither negative nor positive under these two checks.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<short4>.IsNegative(short4 value)
        => value.X < 0 && value.Y < 0 && value.Z < 0 && value.W < 0;

    /// <summary>
    /// Zero counts as positive. !(W &lt; 0) is the same test as W &gt;= 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<short4>.IsPositive(short4 value)
        => value.X >= 0 && value.Y >= 0 && value.Z >= 0 && !(value.W < 0);

    static bool INumberBase<short4>.IsFinite(short4 value) => true;

    static bool INumberBase<short4>.IsInfinity(short4 value) => false;

    static bool INumberBase<short4>.IsNegativeInfinity(short4 value) => false;

    static bool INumberBase<short4>.IsPositiveInfinity(short4 value) => false;

    static bool INumberBase<short4>.IsInteger(short4 value) => true;

    static bool INumberBase<short4>.IsRealNumber(short4 value) => true;

    static bool INumberBase<short4>.IsNaN(short4 value) => false;

    /// <summary>
    /// For integers, normal means non-zero, so a single zero component makes the whole vector not
    /// normal.
    /// </summary>
    static bool INumberBase<short4>.IsNormal(short4 value)
        => value.X != 0 && value.Y != 0 && value.Z != 0 && value.W != 0;

    static bool INumberBase<short4>.IsSubnormal(short4 value) => false;

    /// <summary>
    /// Components are compared by absolute value. short.MinValue has the largest magnitude and is
    /// returned whenever it takes part.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 MaxMagnitude(short4 a, short4 b)
        => new (
            short.MaxMagnitude(a.X, b.X),
            short.MaxMagnitude(a.Y, b.Y),
            short.MaxMagnitude(a.Z, b.Z),
            short.MaxMagnitude(a.W, b.W));

    /// <summary>
    /// short has no NaN, so the Number variants give the same results as MaxMagnitude and
    /// MinMagnitude.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 MaxMagnitudeNumber(short4 a, short4 b)
        => new (
            short.MaxMagnitude(a.X, b.X),
            short.MaxMagnitude(a.Y, b.Y),
            short.MaxMagnitude(a.Z, b.Z),
            short.MaxMagnitude(a.W, b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 MinMagnitude(short4 a, short4 b)
        => new (
            short.MinMagnitude(a.X, b.X),
            short.MinMagnitude(a.Y, b.Y),
            short.MinMagnitude(a.Z, b.Z),
            short.MinMagnitude(a.W, b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 MinMagnitudeNumber(short4 a, short4 b)
        => new (
            short.MinMagnitude(a.X, b.X),
            short.MinMagnitude(a.Y, b.Y),
            short.MinMagnitude(a.Z, b.Z),
            short.MinMagnitude(a.W, b.W));

    /// <summary>
    /// This goes through unary minus, so it shares its wrapping rule and never throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 Negate(short4 value)
        => -value;

    /// <summary>
    /// Each sum is taken in int and the cast keeps the low 16 bits, so overflow wraps in the
    /// default unchecked context: 30000 + 30000 gives -5536.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 operator +(short4 a, short4 b)
        => new ((short)(a.X + b.X), (short)(a.Y + b.Y), (short)(a.Z + b.Z), (short)(a.W + b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 operator -(short4 a, short4 b)
        => new ((short)(a.X - b.X), (short)(a.Y - b.Y), (short)(a.Z - b.Z), (short)(a.W - b.W));

    /// <summary>
    /// Products wrap the same way: 300 * 300 is 90000 in int, which becomes 24464.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 operator *(short4 a, short4 b)
        => new ((short)(a.X * b.X), (short)(a.Y * b.Y), (short)(a.Z * b.Z), (short)(a.W * b.W));

    /// <summary>
    /// A zero divisor in any component throws DivideByZeroException for the whole call. Because the
    /// division is done in int, short.MinValue / -1 gives 32768, and the cast turns it back into
    /// -32768 instead of throwing.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 operator /(short4 a, short4 b)
        => new ((short)(a.X / b.X), (short)(a.Y / b.Y), (short)(a.Z / b.Z), (short)(a.W / b.W));

    /// <summary>
    /// The same wrapping applies here: -(-32768) is 32768 in int, and the cast returns -32768.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 operator -(short4 a)
        => new ((short)(-a.X), (short)(-a.Y), (short)(-a.Z), (short)(-a.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 operator +(short4 a)
        => a;

    /// <summary>
    /// Conversions into short4 go through NumberConversion with the checked policy. The Saturating
    /// and Truncating versions below follow the same pattern, each with its own policy.
    /// </summary>
    static bool INumberBase<short4>.TryConvertFromChecked<TOther>(TOther value, out short4 result)
        => NumberConversion.TryConvertFrom<short4, short, TOther, NumberConversion.Checked>(value, out result);

    /// <summary>
    /// This returns false with a default result for every TOther. Generic code can convert a short4
    /// into another type only if that type's own TryConvertFrom accepts short4.
    /// </summary>
    static bool INumberBase<short4>.TryConvertToChecked<TOther>(short4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default!;
        return false;
    }

    static bool INumberBase<short4>.TryConvertFromSaturating<TOther>(TOther value, out short4 result)
        => NumberConversion.TryConvertFrom<short4, short, TOther, NumberConversion.Saturating>(value, out result);

    static bool INumberBase<short4>.TryConvertToSaturating<TOther>(short4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default!;
        return false;
    }

    static bool INumberBase<short4>.TryConvertFromTruncating<TOther>(TOther value, out short4 result)
        => NumberConversion.TryConvertFrom<short4, short, TOther, NumberConversion.Truncating>(value, out result);

    static bool INumberBase<short4>.TryConvertToTruncating<TOther>(short4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default!;
        return false;
    }

    /// <summary>
    /// This uses the scalar-first operator. The result equals b * a because each component product
    /// commutes.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 Multiply(short a, short4 b)
        => a * b;

    /// <summary>
    /// The scalar is applied to every component and wraps like the per-component operator.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 operator *(short4 a, short b)
        => new ((short)(a.X * b), (short)(a.Y * b), (short)(a.Z * b), (short)(a.W * b));

    /// <summary>
    /// A zero scalar throws DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 operator /(short4 a, short b)
        => new ((short)(a.X / b), (short)(a.Y / b), (short)(a.Z / b), (short)(a.W / b));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 operator *(short a, short4 b)
        => new ((short)(a * b.X), (short)(a * b.Y), (short)(a * b.Z), (short)(a * b.W));

    /// <summary>
    /// Max is applied before Min, so a component whose min exceeds its max comes out as max. For
    /// example, value 5, min 10, max 3 gives 3. Unlike Math.Clamp, nothing throws for an inverted
    /// range.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 Clamp(short4 value, short4 min, short4 max)
        => Min(Max(value, min), max);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 Max(short4 a, short4 b)
        => new (short.Max(a.X, b.X), short.Max(a.Y, b.Y), short.Max(a.Z, b.Z), short.Max(a.W, b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 Min(short4 a, short4 b)
        => new (short.Min(a.X, b.X), short.Min(a.Y, b.Y), short.Min(a.Z, b.Z), short.Min(a.W, b.W));

    /// <summary>
    /// Integers have no NaN, so MaxNumber, MinNumber and the Native variants below reduce to plain
    /// Max, Min and Clamp.
    /// </summary>
    static short4 INumber<short4>.MaxNumber(short4 a, short4 b)
        => short4.Max(a, b);

    static short4 INumber<short4>.MinNumber(short4 a, short4 b)
        => short4.Min(a, b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 CopySign(short4 value, short4 sign)
        => new (short.CopySign(value.X, sign.X), short.CopySign(value.Y, sign.Y), short.CopySign(value.Z, sign.Z), short.CopySign(value.W, sign.W));

    static short4 INumber<short4>.ClampNative(short4 value, short4 min, short4 max)
        => short4.Clamp(value, min, max);

    static short4 INumber<short4>.MaxNative(short4 a, short4 b)
        => short4.Max(a, b);

    static short4 INumber<short4>.MinNative(short4 a, short4 b)
        => short4.Min(a, b);

    /// <summary>
    /// One sign cannot describe four components, so this throws NotSupportedException. Generic code
    /// bound to INumber reaches it only at run time.
    /// </summary>
    static int INumber<short4>.Sign(short4 value)
        => throw new NotSupportedException("short4 has no scalar sign.");

    /// <summary>
    /// A zero divisor throws DivideByZeroException. The result takes the sign of the dividend, so
    /// -7 % 3 is -1. The remainder is taken in int, so short.MinValue % -1 is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short4 operator %(short4 a, short4 b)
        => new ((short)(a.X % b.X), (short)(a.Y % b.Y), (short)(a.Z % b.Z), (short)(a.W % b.W));

    /// <summary>
    /// Both CompareTo forms throw, so sorting short4 values with the default comparer fails.
    /// </summary>
    int IComparable.CompareTo(object? obj)
        => throw new NotSupportedException("short4 has no total order.");

    int IComparable<short4>.CompareTo(short4 other)
        => throw new NotSupportedException("short4 has no total order.");

    /// <summary>
    /// These explicit implementations satisfy the bool-returning signatures of IComparisonOperators
    /// and always throw. In ordinary C#, a &lt; b on short4 binds to the public operators below,
    /// which return bool4 and never throw.
    /// </summary>
    static bool IComparisonOperators<short4, short4, bool>.operator <(short4 a, short4 b)
        => throw new NotSupportedException("short4 has no total order.");

    static bool IComparisonOperators<short4, short4, bool>.operator <=(short4 a, short4 b)
        => throw new NotSupportedException("short4 has no total order.");

    static bool IComparisonOperators<short4, short4, bool>.operator >(short4 a, short4 b)
        => throw new NotSupportedException("short4 has no total order.");

    static bool IComparisonOperators<short4, short4, bool>.operator >=(short4 a, short4 b)
        => throw new NotSupportedException("short4 has no total order.");

    /// <summary>
    /// Each component is compared on its own and the result is a bool4 mask. For example, (1, 5, 3,
    /// 0) &lt; (2, 2, 3, 1) is (true, false, false, true).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <(short4 a, short4 b)
        => new ((a.X < b.X), (a.Y < b.Y), (a.Z < b.Z), (a.W < b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <=(short4 a, short4 b)
        => new ((a.X <= b.X), (a.Y <= b.Y), (a.Z <= b.Z), (a.W <= b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >(short4 a, short4 b)
        => new ((a.X > b.X), (a.Y > b.Y), (a.Z > b.Z), (a.W > b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >=(short4 a, short4 b)
        => new ((a.X >= b.X), (a.Y >= b.Y), (a.Z >= b.Z), (a.W >= b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsZero(short4 value)
        => new (value.X == 0, value.Y == 0, value.Z == 0, value.W == 0);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<short4>.IsZero(short4 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static short4 operator ++(short4 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static short4 operator --(short4 value) => value - One;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsEvenInteger(short4 value)
        => new (short.IsEvenInteger(value.X), short.IsEvenInteger(value.Y), short.IsEvenInteger(value.Z), short.IsEvenInteger(value.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsOddInteger(short4 value)
        => new (short.IsOddInteger(value.X), short.IsOddInteger(value.Y), short.IsOddInteger(value.Z), short.IsOddInteger(value.W));

    /// <summary>
    /// Each component is tested on its own. A zero component is false here and true in IsPositive.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsNegative(short4 value)
        => new (short.IsNegative(value.X), short.IsNegative(value.Y), short.IsNegative(value.Z), short.IsNegative(value.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsPositive(short4 value)
        => new (short.IsPositive(value.X), short.IsPositive(value.Y), short.IsPositive(value.Z), short.IsPositive(value.W));

    /// <summary>
    /// Every component has all 16 bits set.
    /// </summary>
    public static short4 NegativeOne => new ((short)-1);

    /// <summary>
    /// Unpack covers sources narrower than short (sbyte4 and byte4), and Pack covers the rest.
    /// elementConverter maps one source component to one short and so decides how out-of-range
    /// values are handled.
    /// </summary>
    public static short4 Unpack(in sbyte4 vector, Func<sbyte, short> elementConverter)
    {
        VectorPack.Pack<sbyte, sbyte4, short, short4>(in vector, out var result, elementConverter);
        return result;
    }

    public static short4 Unpack(in byte4 vector, Func<byte, short> elementConverter)
    {
        VectorPack.Pack<byte, byte4, short, short4>(in vector, out var result, elementConverter);
        return result;
    }

    /// <summary>
    /// ushort4 is the same width but unsigned. Values above 32767 do not fit in short, so
    /// elementConverter decides what they become.
    /// </summary>
    public static short4 Pack(in ushort4 vector, Func<ushort, short> elementConverter)
    {
        VectorPack.Pack<ushort, ushort4, short, short4>(in vector, out var result, elementConverter);
        return result;
    }

    public static short4 Pack(in int4 vector, Func<int, short> elementConverter)
    {
        VectorPack.Pack<int, int4, short, short4>(in vector, out var result, elementConverter);
        return result;
    }

    public static short4 Pack(in uint4 vector, Func<uint, short> elementConverter)
    {
        VectorPack.Pack<uint, uint4, short, short4>(in vector, out var result, elementConverter);
        return result;
    }

    public static short4 Pack(in float4 vector, Func<float, short> elementConverter)
    {
        VectorPack.Pack<float, float4, short, short4>(in vector, out var result, elementConverter);
        return result;
    }

    public static short4 Pack(in double4 vector, Func<double, short> elementConverter)
    {
        VectorPack.Pack<double, double4, short, short4>(in vector, out var result, elementConverter);
        return result;
    }

    /// <summary>
    /// These overloads pick a converter from PackUtils by mode. Integer sources default to Cast,
    /// and float and double sources default to Truncate.
    /// </summary>
    public static short4 Unpack(in sbyte4 vector, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast)
        => Unpack(in vector, PackUtils.SByte.ToShort(mode));

    public static short4 Unpack(in byte4 vector, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => Unpack(in vector, PackUtils.Byte.ToShort(mode));

    public static short4 Pack(in ushort4 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => Pack(in vector, PackUtils.UShort.ToShort(mode));

    public static short4 Pack(in int4 vector, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
        => Pack(in vector, PackUtils.Int.ToShort(mode));

    public static short4 Pack(in uint4 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => Pack(in vector, PackUtils.UInt.ToShort(mode));

    public static short4 Pack(in float4 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => Pack(in vector, PackUtils.Float.ToShort(mode));

    public static short4 Pack(in double4 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => Pack(in vector, PackUtils.Double.ToShort(mode));

    /// <summary>
    /// The span forms pass the whole source and destination to VectorPack.Pack with one converter
    /// for every element.
    /// </summary>
    public static void UnpackSpan(in ReadOnlySpan<sbyte4> source, Span<short4> destination, Func<sbyte, short> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    public static void UnpackSpan(in ReadOnlySpan<byte4> source, Span<short4> destination, Func<byte, short> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    public static void PackSpan(in ReadOnlySpan<ushort4> source, Span<short4> destination, Func<ushort, short> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    public static void PackSpan(in ReadOnlySpan<int4> source, Span<short4> destination, Func<int, short> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    public static void PackSpan(in ReadOnlySpan<uint4> source, Span<short4> destination, Func<uint, short> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    public static void PackSpan(in ReadOnlySpan<float4> source, Span<short4> destination, Func<float, short> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    public static void PackSpan(in ReadOnlySpan<double4> source, Span<short4> destination, Func<double, short> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    public static void UnpackSpan(in ReadOnlySpan<sbyte4> source, Span<short4> destination, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast)
        => UnpackSpan(in source, destination, PackUtils.SByte.ToShort(mode));

    public static void UnpackSpan(in ReadOnlySpan<byte4> source, Span<short4> destination, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => UnpackSpan(in source, destination, PackUtils.Byte.ToShort(mode));

    public static void PackSpan(in ReadOnlySpan<ushort4> source, Span<short4> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => PackSpan(in source, destination, PackUtils.UShort.ToShort(mode));

    public static void PackSpan(in ReadOnlySpan<int4> source, Span<short4> destination, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
        => PackSpan(in source, destination, PackUtils.Int.ToShort(mode));

    public static void PackSpan(in ReadOnlySpan<uint4> source, Span<short4> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => PackSpan(in source, destination, PackUtils.UInt.ToShort(mode));

    public static void PackSpan(in ReadOnlySpan<float4> source, Span<short4> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => PackSpan(in source, destination, PackUtils.Float.ToShort(mode));

    public static void PackSpan(in ReadOnlySpan<double4> source, Span<short4> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => PackSpan(in source, destination, PackUtils.Double.ToShort(mode));

    /// <summary>
    /// Gets or sets a two-dimensional vector defined by the <see cref="X"/> and <see cref="Y"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 XY
    {
        // [XmlIgnore] on every swizzle and colour alias keeps XmlSerializer from writing the same
        // component under many names and setting it repeatedly on load.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, Y);

        set
        {
            // value is a copy taken before any write, and no swizzle names a component twice, so
            // each target is written exactly once. That is why v.YX = v.XY swaps X and Y
            // correctly.
            X = value.X;
            Y = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a two-dimensional vector defined by the <see cref="X"/> and <see cref="Z"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 XZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, Z);

        set
        {
            X = value.X;
            Z = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a two-dimensional vector defined by the <see cref="Y"/> and <see cref="X"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 YX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, X);

        // Y takes value.X and X takes value.Y, so v.YX = new short2(7, 9) sets Y to 7 and X to 9.
        set
        {
            Y = value.X;
            X = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a two-dimensional vector defined by the <see cref="Y"/> and <see cref="Z"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 YZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, Z);

        set
        {
            Y = value.X;
            Z = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a two-dimensional vector defined by the <see cref="Z"/> and <see cref="X"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 ZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, X);

        set
        {
            Z = value.X;
            X = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a two-dimensional vector defined by the <see cref="Z"/> and <see cref="Y"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 ZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, Y);

        set
        {
            Z = value.X;
            Y = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a two-dimensional vector defined by the <see cref="W"/> and <see cref="Y"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 WY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, Y);

        set
        {
            W = value.X;
            Y = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a two-dimensional vector defined by the <see cref="W"/> and <see cref="Z"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 WZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, Z);

        set
        {
            W = value.X;
            Z = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a two-dimensional vector defined by the <see cref="Y"/> and <see cref="W"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 YW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, W);

        set
        {
            Y = value.X;
            W = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a two-dimensional vector defined by the <see cref="Z"/> and <see cref="W"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 ZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, W);

        set
        {
            Z = value.X;
            W = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a two-dimensional vector defined by the <see cref="X"/> and <see cref="W"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 XW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, W);

        set
        {
            X = value.X;
            W = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a two-dimensional vector defined by the <see cref="W"/> and <see cref="X"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 WX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, X);

        set
        {
            W = value.X;
            X = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="X"/>, <see cref="Y"/>, and <see cref="Z"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 XYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, Y, Z);

        set
        {
            X = value.X;
            Y = value.Y;
            Z = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="X"/>, <see cref="Z"/>, and <see cref="Y"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 XZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, Z, Y);

        set
        {
            X = value.X;
            Z = value.Y;
            Y = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="Y"/>, <see cref="X"/>, and <see cref="Z"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 YXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, X, Z);

        set
        {
            Y = value.X;
            X = value.Y;
            Z = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="Y"/>, <see cref="Z"/>, and <see cref="X"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 YZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, Z, X);

        set
        {
            Y = value.X;
            Z = value.Y;
            X = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="Z"/>, <see cref="X"/>, and <see cref="Y"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 ZXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, X, Y);

        set
        {
            Z = value.X;
            X = value.Y;
            Y = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="Z"/>, <see cref="Y"/>, and <see cref="X"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 ZYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, Y, X);

        set
        {
            Z = value.X;
            Y = value.Y;
            X = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="W"/>, <see cref="Y"/>, and <see cref="Z"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 WYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, Y, Z);

        set
        {
            W = value.X;
            Y = value.Y;
            Z = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="W"/>, <see cref="Z"/>, and <see cref="Y"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 WZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, Z, Y);

        set
        {
            W = value.X;
            Z = value.Y;
            Y = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="Y"/>, <see cref="W"/>, and <see cref="Z"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 YWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, W, Z);

        set
        {
            Y = value.X;
            W = value.Y;
            Z = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="Y"/>, <see cref="Z"/>, and <see cref="W"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 YZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, Z, W);

        set
        {
            Y = value.X;
            Z = value.Y;
            W = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="Z"/>, <see cref="W"/>, and <see cref="Y"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 ZWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, W, Y);

        set
        {
            Z = value.X;
            W = value.Y;
            Y = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="Z"/>, <see cref="Y"/>, and <see cref="W"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 ZYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, Y, W);

        set
        {
            Z = value.X;
            Y = value.Y;
            W = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="X"/>, <see cref="W"/>, and <see cref="Z"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 XWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, W, Z);

        set
        {
            X = value.X;
            W = value.Y;
            Z = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="X"/>, <see cref="Z"/>, and <see cref="W"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 XZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, Z, W);

        set
        {
            X = value.X;
            Z = value.Y;
            W = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="W"/>, <see cref="X"/>, and <see cref="Z"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 WXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, X, Z);

        set
        {
            W = value.X;
            X = value.Y;
            Z = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="W"/>, <see cref="Z"/>, and <see cref="X"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 WZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, Z, X);

        set
        {
            W = value.X;
            Z = value.Y;
            X = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="Z"/>, <see cref="X"/>, and <see cref="W"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 ZXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, X, W);

        set
        {
            Z = value.X;
            X = value.Y;
            W = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="Z"/>, <see cref="W"/>, and <see cref="X"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 ZWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, W, X);

        set
        {
            Z = value.X;
            W = value.Y;
            X = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="X"/>, <see cref="Y"/>, and <see cref="W"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 XYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, Y, W);

        set
        {
            X = value.X;
            Y = value.Y;
            W = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="X"/>, <see cref="W"/>, and <see cref="Y"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 XWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, W, Y);

        set
        {
            X = value.X;
            W = value.Y;
            Y = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="Y"/>, <see cref="X"/>, and <see cref="W"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 YXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, X, W);

        set
        {
            Y = value.X;
            X = value.Y;
            W = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="Y"/>, <see cref="W"/>, and <see cref="X"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 YWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, W, X);

        set
        {
            Y = value.X;
            W = value.Y;
            X = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="W"/>, <see cref="X"/>, and <see cref="Y"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 WXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, X, Y);

        set
        {
            W = value.X;
            X = value.Y;
            Y = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a three-dimensional vector defined by the <see cref="W"/>, <see cref="Y"/>, and <see cref="X"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 WYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, Y, X);

        set
        {
            W = value.X;
            Y = value.Y;
            X = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="X"/>, <see cref="Y"/>, <see cref="Z"/>, and <see cref="W"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 XYZW
    {
        // The getter returns a copy of the whole vector, and the setter replaces all four
        // components at once.
        readonly get => this;

        set => this = value;
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="X"/>, <see cref="Y"/>, <see cref="W"/>, and <see cref="Z"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 XYWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, Y, W, Z);

        set
        {
            X = value.X;
            Y = value.Y;
            W = value.Z;
            Z = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="X"/>, <see cref="Z"/>, <see cref="Y"/>, and <see cref="W"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 XZYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, Z, Y, W);

        set
        {
            X = value.X;
            Z = value.Y;
            Y = value.Z;
            W = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="X"/>, <see cref="Z"/>, <see cref="W"/>, and <see cref="Y"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 XZWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, Z, W, Y);

        set
        {
            X = value.X;
            Z = value.Y;
            W = value.Z;
            Y = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="X"/>, <see cref="W"/>, <see cref="Z"/>, and <see cref="Y"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 XWZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, W, Z, Y);

        set
        {
            X = value.X;
            W = value.Y;
            Z = value.Z;
            Y = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="Y"/>, <see cref="X"/>, <see cref="Z"/>, and <see cref="W"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 YXZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, X, Z, W);

        set
        {
            Y = value.X;
            X = value.Y;
            Z = value.Z;
            W = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="Y"/>, <see cref="X"/>, <see cref="W"/>, and <see cref="Z"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 YXWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, X, W, Z);

        set
        {
            Y = value.X;
            X = value.Y;
            W = value.Z;
            Z = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="Y"/>, <see cref="Z"/>, <see cref="X"/>, and <see cref="W"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 YZXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, Z, X, W);

        set
        {
            Y = value.X;
            Z = value.Y;
            X = value.Z;
            W = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="Y"/>, <see cref="Z"/>, <see cref="W"/>, and <see cref="X"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 YZWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, Z, W, X);

        set
        {
            Y = value.X;
            Z = value.Y;
            W = value.Z;
            X = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="Y"/>, <see cref="W"/>, <see cref="X"/>, and <see cref="Z"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 YWXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, W, X, Z);

        set
        {
            Y = value.X;
            W = value.Y;
            X = value.Z;
            Z = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="Y"/>, <see cref="W"/>, <see cref="Z"/>, and <see cref="X"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 YWZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, W, Z, X);

        set
        {
            Y = value.X;
            W = value.Y;
            Z = value.Z;
            X = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="Z"/>, <see cref="X"/>, <see cref="Y"/>, and <see cref="W"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 ZXYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, X, Y, W);

        set
        {
            Z = value.X;
            X = value.Y;
            Y = value.Z;
            W = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="Z"/>, <see cref="X"/>, <see cref="W"/>, and <see cref="Y"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 ZXWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, X, W, Y);

        set
        {
            Z = value.X;
            X = value.Y;
            W = value.Z;
            Y = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="Z"/>, <see cref="Y"/>, <see cref="X"/>, and <see cref="W"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 ZYXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, Y, X, W);

        set
        {
            Z = value.X;
            Y = value.Y;
            X = value.Z;
            W = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="Z"/>, <see cref="Y"/>, <see cref="W"/>, and <see cref="X"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 ZYWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, Y, W, X);

        set
        {
            Z = value.X;
            Y = value.Y;
            W = value.Z;
            X = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="Z"/>, <see cref="W"/>, <see cref="X"/>, and <see cref="Y"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 ZWXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, W, X, Y);

        set
        {
            Z = value.X;
            W = value.Y;
            X = value.Z;
            Y = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="Z"/>, <see cref="W"/>, <see cref="Y"/>, and <see cref="X"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 ZWYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, W, Y, X);

        set
        {
            Z = value.X;
            W = value.Y;
            Y = value.Z;
            X = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="W"/>, <see cref="X"/>, <see cref="Y"/>, and <see cref="Z"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 WXYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, X, Y, Z);

        set
        {
            W = value.X;
            X = value.Y;
            Y = value.Z;
            Z = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="W"/>, <see cref="X"/>, <see cref="Z"/>, and <see cref="Y"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 WXZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, X, Z, Y);

        set
        {
            W = value.X;
            X = value.Y;
            Z = value.Z;
            Y = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="W"/>, <see cref="Y"/>, <see cref="X"/>, and <see cref="Z"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 WYXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, Y, X, Z);

        set
        {
            W = value.X;
            Y = value.Y;
            X = value.Z;
            Z = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="W"/>, <see cref="Y"/>, <see cref="Z"/>, and <see cref="X"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 WYZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, Y, Z, X);

        set
        {
            W = value.X;
            Y = value.Y;
            Z = value.Z;
            X = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="W"/>, <see cref="Z"/>, <see cref="X"/>, and <see cref="Y"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 WZXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, Z, X, Y);

        set
        {
            W = value.X;
            Z = value.Y;
            X = value.Z;
            Y = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a four-dimensional vector defined by the <see cref="W"/>, <see cref="Z"/>, <see cref="Y"/>, and <see cref="X"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 WZYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, Z, Y, X);

        set
        {
            W = value.X;
            Z = value.Y;
            Y = value.Z;
            X = value.W;
        }
    }

    /// <summary>
    /// Gets or sets the red color component.
    /// </summary>
    [XmlIgnore]
    public short R
    {
        // R, G, B and A are X, Y, Z and W under colour names and share their storage, so writing R
        // changes X.
        readonly get => X;
        set => X = value;
    }

    /// <summary>
    /// Gets or sets the green color component.
    /// </summary>
    [XmlIgnore]
    public short G
    {
        readonly get => Y;
        set => Y = value;
    }

    /// <summary>
    /// Gets or sets the blue color component.
    /// </summary>
    [XmlIgnore]
    public short B
    {
        readonly get => Z;
        set => Z = value;
    }

    /// <summary>
    /// Gets or sets the alpha color component.
    /// </summary>
    [XmlIgnore]
    public short A
    {
        readonly get => W;
        set => W = value;
    }

    /// <summary>
    /// Gets or sets a two-component color defined by the <see cref="R"/> and <see cref="G"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 RG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (R, G);

        set
        {
            R = value.R;
            G = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a two-component color defined by the <see cref="R"/> and <see cref="B"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 RB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (R, B);

        set
        {
            R = value.R;
            B = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a two-component color defined by the <see cref="G"/> and <see cref="R"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 GR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (G, R);

        set
        {
            G = value.R;
            R = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a two-component color defined by the <see cref="G"/> and <see cref="B"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 GB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (G, B);

        set
        {
            G = value.R;
            B = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a two-component color defined by the <see cref="B"/> and <see cref="R"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 BR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (B, R);

        set
        {
            B = value.R;
            R = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a two-component color defined by the <see cref="B"/> and <see cref="G"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 BG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (B, G);

        set
        {
            B = value.R;
            G = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a two-component color defined by the <see cref="A"/> and <see cref="G"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 AG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (A, G);

        set
        {
            A = value.R;
            G = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a two-component color defined by the <see cref="A"/> and <see cref="B"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 AB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (A, B);

        set
        {
            A = value.R;
            B = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a two-component color defined by the <see cref="G"/> and <see cref="A"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 GA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (G, A);

        set
        {
            G = value.R;
            A = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a two-component color defined by the <see cref="B"/> and <see cref="A"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 BA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (B, A);

        set
        {
            B = value.R;
            A = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a two-component color defined by the <see cref="R"/> and <see cref="A"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 RA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (R, A);

        set
        {
            R = value.R;
            A = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a two-component color defined by the <see cref="A"/> and <see cref="R"/> components.
    /// </summary>
    [XmlIgnore]
    public short2 AR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (A, R);

        set
        {
            A = value.R;
            R = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="R"/>, <see cref="G"/>, and <see cref="B"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 RGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (R, G, B);

        set
        {
            R = value.R;
            G = value.G;
            B = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="R"/>, <see cref="B"/>, and <see cref="G"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 RBG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (R, B, G);

        set
        {
            R = value.R;
            B = value.G;
            G = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="G"/>, <see cref="R"/>, and <see cref="B"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 GRB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (G, R, B);

        set
        {
            G = value.R;
            R = value.G;
            B = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="G"/>, <see cref="B"/>, and <see cref="R"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 GBR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (G, B, R);

        set
        {
            G = value.R;
            B = value.G;
            R = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="B"/>, <see cref="R"/>, and <see cref="G"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 BRG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (B, R, G);

        set
        {
            B = value.R;
            R = value.G;
            G = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="B"/>, <see cref="G"/>, and <see cref="R"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 BGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (B, G, R);

        set
        {
            B = value.R;
            G = value.G;
            R = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="A"/>, <see cref="G"/>, and <see cref="B"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 AGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (A, G, B);

        set
        {
            A = value.R;
            G = value.G;
            B = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="A"/>, <see cref="B"/>, and <see cref="G"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 ABG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (A, B, G);

        set
        {
            A = value.R;
            B = value.G;
            G = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="G"/>, <see cref="A"/>, and <see cref="B"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 GAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (G, A, B);

        set
        {
            G = value.R;
            A = value.G;
            B = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="G"/>, <see cref="B"/>, and <see cref="A"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 GBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (G, B, A);

        set
        {
            G = value.R;
            B = value.G;
            A = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="B"/>, <see cref="A"/>, and <see cref="G"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 BAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (B, A, G);

        set
        {
            B = value.R;
            A = value.G;
            G = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="B"/>, <see cref="G"/>, and <see cref="A"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 BGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (B, G, A);

        set
        {
            B = value.R;
            G = value.G;
            A = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="R"/>, <see cref="A"/>, and <see cref="B"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 RAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (R, A, B);

        set
        {
            R = value.R;
            A = value.G;
            B = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="R"/>, <see cref="B"/>, and <see cref="A"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 RBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (R, B, A);

        set
        {
            R = value.R;
            B = value.G;
            A = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="A"/>, <see cref="R"/>, and <see cref="B"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 ARB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (A, R, B);

        set
        {
            A = value.R;
            R = value.G;
            B = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="A"/>, <see cref="B"/>, and <see cref="R"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 ABR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (A, B, R);

        set
        {
            A = value.R;
            B = value.G;
            R = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="B"/>, <see cref="R"/>, and <see cref="A"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 BRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (B, R, A);

        set
        {
            B = value.R;
            R = value.G;
            A = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="B"/>, <see cref="A"/>, and <see cref="R"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 BAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (B, A, R);

        set
        {
            B = value.R;
            A = value.G;
            R = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="R"/>, <see cref="G"/>, and <see cref="A"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 RGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (R, G, A);

        set
        {
            R = value.R;
            G = value.G;
            A = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="R"/>, <see cref="A"/>, and <see cref="G"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 RAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (R, A, G);

        set
        {
            R = value.R;
            A = value.G;
            G = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="G"/>, <see cref="R"/>, and <see cref="A"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 GRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (G, R, A);

        set
        {
            G = value.R;
            R = value.G;
            A = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="G"/>, <see cref="A"/>, and <see cref="R"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 GAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (G, A, R);

        set
        {
            G = value.R;
            A = value.G;
            R = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="A"/>, <see cref="R"/>, and <see cref="G"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 ARG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (A, R, G);

        set
        {
            A = value.R;
            R = value.G;
            G = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a three-component color defined by the <see cref="A"/>, <see cref="G"/>, and <see cref="R"/> components.
    /// </summary>
    [XmlIgnore]
    public short3 AGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (A, G, R);

        set
        {
            A = value.R;
            G = value.G;
            R = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="R"/>, <see cref="G"/>, <see cref="B"/>, and <see cref="A"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 RGBA
    {
        // RGBA is the vector itself, because R, G, B and A are X, Y, Z and W in storage order.
        readonly get => this;

        set => this = value;
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="R"/>, <see cref="G"/>, <see cref="A"/>, and <see cref="B"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 RGAB
    {
        // The getter reads X, Y, W, Z, which is R, G, A, B in colour terms. The other colour
        // swizzles map the same way.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, Y, W, Z);

        set
        {
            R = value.R;
            G = value.G;
            A = value.B;
            B = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="R"/>, <see cref="B"/>, <see cref="G"/>, and <see cref="A"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 RBGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, Z, Y, W);

        set
        {
            R = value.R;
            B = value.G;
            G = value.B;
            A = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="R"/>, <see cref="B"/>, <see cref="A"/>, and <see cref="G"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 RBAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, Z, W, Y);

        set
        {
            R = value.R;
            B = value.G;
            A = value.B;
            G = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="R"/>, <see cref="A"/>, <see cref="G"/>, and <see cref="B"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 RAGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, W, Y, Z);

        set
        {
            R = value.R;
            A = value.G;
            G = value.B;
            B = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="R"/>, <see cref="A"/>, <see cref="B"/>, and <see cref="G"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 RABG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (X, W, Z, Y);

        set
        {
            R = value.R;
            A = value.G;
            B = value.B;
            G = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="G"/>, <see cref="R"/>, <see cref="B"/>, and <see cref="A"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 GRBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, X, Z, W);

        set
        {
            G = value.R;
            R = value.G;
            B = value.B;
            A = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="G"/>, <see cref="R"/>, <see cref="A"/>, and <see cref="B"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 GRAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, X, W, Z);

        set
        {
            G = value.R;
            R = value.G;
            A = value.B;
            B = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="G"/>, <see cref="B"/>, <see cref="R"/>, and <see cref="A"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 GBRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, Z, X, W);

        set
        {
            G = value.R;
            B = value.G;
            R = value.B;
            A = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="G"/>, <see cref="B"/>, <see cref="A"/>, and <see cref="R"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 GBAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, Z, W, X);

        set
        {
            G = value.R;
            B = value.G;
            A = value.B;
            R = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="G"/>, <see cref="A"/>, <see cref="R"/>, and <see cref="B"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 GARB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, W, X, Z);

        set
        {
            G = value.R;
            A = value.G;
            R = value.B;
            B = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="G"/>, <see cref="A"/>, <see cref="B"/>, and <see cref="R"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 GABR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Y, W, Z, X);

        set
        {
            G = value.R;
            A = value.G;
            B = value.B;
            R = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="B"/>, <see cref="R"/>, <see cref="G"/>, and <see cref="A"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 BRGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, X, Y, W);

        set
        {
            B = value.R;
            R = value.G;
            G = value.B;
            A = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="B"/>, <see cref="R"/>, <see cref="A"/>, and <see cref="G"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 BRAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, X, W, Y);

        set
        {
            B = value.R;
            R = value.G;
            A = value.B;
            G = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="B"/>, <see cref="G"/>, <see cref="R"/>, and <see cref="A"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 BGRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, Y, X, W);

        set
        {
            B = value.R;
            G = value.G;
            R = value.B;
            A = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="B"/>, <see cref="G"/>, <see cref="A"/>, and <see cref="R"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 BGAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, Y, W, X);

        set
        {
            B = value.R;
            G = value.G;
            A = value.B;
            R = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="B"/>, <see cref="A"/>, <see cref="R"/>, and <see cref="G"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 BARG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, W, X, Y);

        set
        {
            B = value.R;
            A = value.G;
            R = value.B;
            G = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="B"/>, <see cref="A"/>, <see cref="G"/>, and <see cref="R"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 BAGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (Z, W, Y, X);

        set
        {
            B = value.R;
            A = value.G;
            G = value.B;
            R = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="A"/>, <see cref="R"/>, <see cref="G"/>, and <see cref="B"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 ARGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, X, Y, Z);

        set
        {
            A = value.R;
            R = value.G;
            G = value.B;
            B = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="A"/>, <see cref="R"/>, <see cref="B"/>, and <see cref="G"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 ARBG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, X, Z, Y);

        set
        {
            A = value.R;
            R = value.G;
            B = value.B;
            G = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="A"/>, <see cref="G"/>, <see cref="R"/>, and <see cref="B"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 AGRB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, Y, X, Z);

        set
        {
            A = value.R;
            G = value.G;
            R = value.B;
            B = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="A"/>, <see cref="G"/>, <see cref="B"/>, and <see cref="R"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 AGBR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, Y, Z, X);

        set
        {
            A = value.R;
            G = value.G;
            B = value.B;
            R = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="A"/>, <see cref="B"/>, <see cref="R"/>, and <see cref="G"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 ABRG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, Z, X, Y);

        set
        {
            A = value.R;
            B = value.G;
            R = value.B;
            G = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a four-component color defined by the <see cref="A"/>, <see cref="B"/>, <see cref="G"/>, and <see cref="R"/> components.
    /// </summary>
    [XmlIgnore]
    public short4 ABGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new (W, Z, Y, X);

        set
        {
            A = value.R;
            B = value.G;
            G = value.B;
            R = value.A;
        }
    }
}
