/*
 * A four-component vector of 64-bit integers whose arithmetic, bitwise and comparison operators
 * work on each component on its own. Equality, hashing, formatting and parsing treat the four
 * values as one tuple; text work is handed to StringHelpers, and conversions from other numeric
 * types go to NumberConversion. The indexer, the span views and the span copies all treat X, Y, Z
 * and W as four consecutive longs starting at X. The generic number interfaces get scalar answers,
 * and for a vector these hold only when every component agrees. Ordering and sign requests that
 * have no single answer throw NotSupportedException.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.Numerics;

public partial struct long4 :
    ISpanFormattable,
    IFormattable,
    IUtf8SpanFormattable,
    IComparable,
    IComparable<long4>,
    IComponentTuple<long4, long>,
    IBinaryNumber<long4>,
    IComparisonOperators<long4, long4, bool>
{
    /// <summary>
    /// Copies the components into the destination span.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<long> destination)
    {
        // The length is checked against ComponentCount before the raw 32-byte write, so a span
        // shorter than four elements never takes a partial write. A longer span keeps every
        // element past index 3 unchanged.
        if (destination.Length < ComponentCount)
        {
            throw new ArgumentException("Length must be at least 4.", nameof(destination));
        }
        // Writes the whole struct as bytes at the start of the span. An unaligned write is used
        // because a Span<long> start gives no alignment guarantee for a 32-byte value.
        Unsafe.WriteUnaligned(ref Unsafe.As<long, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    /// <summary>
    /// Tries to copy the components into the destination span.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<long> destination)
    {
        // Same bounds rule as CopyTo, but a short span gives false and leaves the destination
        // untouched instead of throwing.
        if (destination.Length < ComponentCount)
        {
            return false;
        }
        Unsafe.WriteUnaligned(ref Unsafe.As<long, byte>(ref MemoryMarshal.GetReference(destination)), this);
        return true;
    }

    /// <summary>
    /// Hashes the same four fields that Equals compares, so equal vectors always get equal hashes.
    /// </summary>
    public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z, W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(long4 other)
        => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z) && W.Equals(other.W);

    /// <summary>
    /// A boxed long4 is unboxed and compared field by field; null or any other type gives false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj)
        => obj is long4 other && Equals(other);

    /// <summary>
    /// Matches Equals(long4) exactly, because long has no NaN-like value that would make == and
    /// Equals disagree.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(long4 a, long4 b)
        => a.X == b.X && a.Y == b.Y && a.Z == b.Z && a.W == b.W;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(long4 a, long4 b) => !(a == b);

    public override readonly string ToString() => ToString("G", CultureInfo.CurrentCulture);

    public readonly string ToString(string? format) => ToString(format, CultureInfo.CurrentCulture);

    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // The culture's group separator goes between components. With en-US the separator is ",",
        // so (1, 2, 3, 4) formats as "<1, 2, 3, 4>". The format string is applied to each
        // component separately.
        string separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}{separator} {Z.ToString(format, formatProvider)}{separator} {W.ToString(format, formatProvider)}>";
    }

    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<long4, long>(this, destination, out charsWritten, format, provider);

    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<long4, long>(this, destination, out bytesWritten, format, provider);

    /// <summary>
    /// The string overloads reject null before converting to a span. The span overloads forward
    /// with NumberStyles.Integer unless a style is given.
    /// </summary>
    public static long4 Parse(string s, IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), NumberStyles.Integer, provider);
    }

    public static long4 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
        => Parse(s, NumberStyles.Integer, provider);

    public static long4 Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), style, provider);
    }

    public static long4 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // Parse is TryParse plus an exception, so both accept exactly the same text. The message
        // quotes the input as given.
        if (!TryParse(s, style, provider, out long4 result))
        {
            throw new FormatException($"'{s}' is not in a valid long4 format.");
        }
        return result;
    }

    /// <summary>
    /// A null string becomes an empty span through AsSpan instead of throwing, so the span-based
    /// parser decides the outcome.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out long4 result)
        => TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);

    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out long4 result)
        => TryParse(s, NumberStyles.Integer, provider, out result);

    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out long4 result)
        => TryParse(s.AsSpan(), style, provider, out result);

    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out long4 result)
        => StringHelpers.TryParse<long4, long>(s, style, provider, out result);

    /// <summary>
    /// Gets the size in bytes of a single component.
    /// </summary>
    public static int ComponentSize => 8;

    /// <summary>
    /// Gets the number of components.
    /// </summary>
    public static int ComponentCount => 4;

    /// <summary>
    /// The explicit IVector4 members let generic vector code reach the same four fields as the
    /// public properties.
    /// </summary>
    long IVector4<long4, long>.X
    {
        readonly get => X;
        set => X = value;
    }

    long IVector4<long4, long>.Y
    {
        readonly get => Y;
        set => Y = value;
    }

    long IVector4<long4, long>.Z
    {
        readonly get => Z;
        set => Z = value;
    }

    long IVector4<long4, long>.W
    {
        readonly get => W;
        set => W = value;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public long4(long x, long y, long z, long w)
    {
        X = x;
        Y = y;
        Z = z;
        W = w;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public long4(long xyzw) : this(xyzw, xyzw, xyzw, xyzw)
    {
    }

    /// <summary>
    /// Takes X, Y and Z from the long3 and appends w.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public long4(long3 xyz, long w) : this(xyz.X, xyz.Y, xyz.Z, w)
    {
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public long4(long2 xy, long2 zw) : this(xy.X, xy.Y, zw.X, zw.Y)
    {
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public long4(long2 xy, long z, long w) : this(xy.X, xy.Y, z, w)
    {
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public long4(ReadOnlySpan<long> span)
    {
        // This throws ArgumentOutOfRangeException, while CopyTo throws ArgumentException for the
        // same short-length case. Elements past index 3 are ignored.
        if (span.Length < 4)
        {
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 4.");
        }
        // Reads the first 32 bytes of the span as one long4 in a single unaligned load, replacing
        // every field of this at once.
        this = Unsafe.ReadUnaligned<long4>(ref Unsafe.As<long, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <summary>
    /// Generic code constrained on IComponentTuple builds a long4 through this member, so it gets
    /// the same length check as the public span constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static long4 IComponentTuple<long4, long>.Create(ReadOnlySpan<long> span) => new(span);

    public static long4 UnitX => new(1L, 0L, 0L, 0L);

    public static long4 UnitY => new(0L, 1L, 0L, 0L);

    public static long4 UnitZ => new(0L, 0L, 1L, 0L);

    public static long4 UnitW => new(0L, 0L, 0L, 1L);

    public long this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // Casting to uint turns a negative index into a huge value. For example, -1 becomes
            // 4294967295, which fails the same ">= 4" test, so one comparison covers both ends of
            // the range.
            if ((uint)index >= ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            // Steps index longs past X. This is only correct while X, Y, Z and W stay consecutive
            // and in that order.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            if ((uint)index >= ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            Unsafe.Add(ref X, index) = value;
        }
    }

    public readonly void Deconstruct(out long x, out long y, out long z, out long w)
    {
        x = X;
        y = Y;
        z = Z;
        w = W;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<long> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<long4, long>(ref this), 4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<long> AsReadOnlySpan()
        => MemoryMarshal.CreateReadOnlySpan(ref Unsafe.As<long4, long>(ref Unsafe.AsRef(in this)), 4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly double Length()
        => double.Sqrt((double)X * X + (double)Y * Y + (double)Z * Z + (double)W * W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly long LengthSquared() => Dot(this, this);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double Distance(long4 a, long4 b)
    {
        // Each difference is taken in double, so a pair such as long.MaxValue and long.MinValue
        // gives no integer overflow before squaring.
        double dx = (double)a.X - b.X;
        double dy = (double)a.Y - b.Y;
        double dz = (double)a.Z - b.Z;
        double dw = (double)a.W - b.W;
        return double.Sqrt(dx * dx + dy * dy + dz * dz + dw * dw);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long DistanceSquared(long4 a, long4 b)
        => (a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z) + (a.W - b.W) * (a.W - b.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long Dot(long4 a, long4 b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z + a.W * b.W;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<long4>.IsPow2(long4 value)
        => long.IsPow2(value.X) && long.IsPow2(value.Y) && long.IsPow2(value.Z) && long.IsPow2(value.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 Log2(long4 value)
        => new(long.Log2(value.X), long.Log2(value.Y), long.Log2(value.Z), long.Log2(value.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 operator &(long4 a, long4 b) => new(a.X & b.X, a.Y & b.Y, a.Z & b.Z, a.W & b.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 operator |(long4 a, long4 b) => new(a.X | b.X, a.Y | b.Y, a.Z | b.Z, a.W | b.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 operator ^(long4 a, long4 b) => new(a.X ^ b.X, a.Y ^ b.Y, a.Z ^ b.Z, a.W ^ b.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 operator ~(long4 value) => new(~value.X, ~value.Y, ~value.Z, ~value.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsPow2(long4 value)
        => new(long.IsPow2(value.X), long.IsPow2(value.Y), long.IsPow2(value.Z), long.IsPow2(value.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 PopCount(long4 value)
        => new(long.PopCount(value.X), long.PopCount(value.Y), long.PopCount(value.Z), long.PopCount(value.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 LeadingZeroCount(long4 value)
        => new(long.LeadingZeroCount(value.X), long.LeadingZeroCount(value.Y), long.LeadingZeroCount(value.Z), long.LeadingZeroCount(value.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 TrailingZeroCount(long4 value)
        => new(long.TrailingZeroCount(value.X), long.TrailingZeroCount(value.Y), long.TrailingZeroCount(value.Z), long.TrailingZeroCount(value.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 RotateLeft(long4 value, int rotateAmount)
        => new(long.RotateLeft(value.X, rotateAmount), long.RotateLeft(value.Y, rotateAmount), long.RotateLeft(value.Z, rotateAmount), long.RotateLeft(value.W, rotateAmount));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 RotateRight(long4 value, int rotateAmount)
        => new(long.RotateRight(value.X, rotateAmount), long.RotateRight(value.Y, rotateAmount), long.RotateRight(value.Z, rotateAmount), long.RotateRight(value.W, rotateAmount));

    /// <summary>
    /// Zero and One broadcast a single value to all four components, and the additive and
    /// multiplicative identities below return them.
    /// </summary>
    public static long4 Zero => new(0L);

    public static long4 One => new(1L);

    static long4 IAdditiveIdentity<long4, long4>.AdditiveIdentity => Zero;

    static long4 IMultiplicativeIdentity<long4, long4>.MultiplicativeIdentity => One;

    static int INumberBase<long4>.Radix => 2;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 Abs(long4 value)
        => new(WrappingAbs(value.X), WrappingAbs(value.Y), WrappingAbs(value.Z), WrappingAbs(value.W));

    /// <summary>
    /// In an unchecked context, -long.MinValue wraps back to long.MinValue, so that component stays
    /// negative after Abs.
    /// </summary>
    private static long WrappingAbs(long value) => value >= 0L ? value : -value;

    static bool INumberBase<long4>.IsCanonical(long4 value) => true;

    static bool INumberBase<long4>.IsComplexNumber(long4 value) => false;

    static bool INumberBase<long4>.IsImaginaryNumber(long4 value) => false;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<long4>.IsEvenInteger(long4 value)
        => (value.X & 1L) == 0L && (value.Y & 1L) == 0L && (value.Z & 1L) == 0L && (value.W & 1L) == 0L;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<long4>.IsOddInteger(long4 value)
        => (value.X & 1L) == 1L && (value.Y & 1L) == 1L && (value.Z & 1L) == 1L && (value.W & 1L) == 1L;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<long4>.IsNegative(long4 value)
        => value.X < 0L && value.Y < 0L && value.Z < 0L && value.W < 0L;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<long4>.IsPositive(long4 value)
        => value.X >= 0L && value.Y >= 0L && value.Z >= 0L && value.W >= 0L;

    static bool INumberBase<long4>.IsFinite(long4 value) => true;

    static bool INumberBase<long4>.IsInfinity(long4 value) => false;

    static bool INumberBase<long4>.IsNegativeInfinity(long4 value) => false;

    static bool INumberBase<long4>.IsPositiveInfinity(long4 value) => false;

    static bool INumberBase<long4>.IsInteger(long4 value) => true;

    static bool INumberBase<long4>.IsRealNumber(long4 value) => true;

    static bool INumberBase<long4>.IsNaN(long4 value) => false;

    static bool INumberBase<long4>.IsNormal(long4 value)
        => value.X != 0L && value.Y != 0L && value.Z != 0L && value.W != 0L;

    static bool INumberBase<long4>.IsSubnormal(long4 value) => false;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 MaxMagnitude(long4 a, long4 b)
        => new(long.MaxMagnitude(a.X, b.X), long.MaxMagnitude(a.Y, b.Y), long.MaxMagnitude(a.Z, b.Z), long.MaxMagnitude(a.W, b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 MaxMagnitudeNumber(long4 a, long4 b)
        => new(long.MaxMagnitude(a.X, b.X), long.MaxMagnitude(a.Y, b.Y), long.MaxMagnitude(a.Z, b.Z), long.MaxMagnitude(a.W, b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 MinMagnitude(long4 a, long4 b)
        => new(long.MinMagnitude(a.X, b.X), long.MinMagnitude(a.Y, b.Y), long.MinMagnitude(a.Z, b.Z), long.MinMagnitude(a.W, b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 MinMagnitudeNumber(long4 a, long4 b)
        => new(long.MinMagnitude(a.X, b.X), long.MinMagnitude(a.Y, b.Y), long.MinMagnitude(a.Z, b.Z), long.MinMagnitude(a.W, b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 Negate(long4 value) => -value;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 operator +(long4 a, long4 b) => new(a.X + b.X, a.Y + b.Y, a.Z + b.Z, a.W + b.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 operator -(long4 a, long4 b) => new(a.X - b.X, a.Y - b.Y, a.Z - b.Z, a.W - b.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 operator *(long4 a, long4 b) => new(a.X * b.X, a.Y * b.Y, a.Z * b.Z, a.W * b.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 operator /(long4 a, long4 b) => new(a.X / b.X, a.Y / b.Y, a.Z / b.Z, a.W / b.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 operator -(long4 a) => new(-a.X, -a.Y, -a.Z, -a.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 operator +(long4 a) => a;

    static bool INumberBase<long4>.TryConvertFromChecked<TOther>(TOther value, out long4 result)
        => NumberConversion.TryConvertFrom<long4, long, TOther, NumberConversion.Checked>(value, out result);

    static bool INumberBase<long4>.TryConvertToChecked<TOther>(long4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    static bool INumberBase<long4>.TryConvertFromSaturating<TOther>(TOther value, out long4 result)
        => NumberConversion.TryConvertFrom<long4, long, TOther, NumberConversion.Saturating>(value, out result);

    static bool INumberBase<long4>.TryConvertToSaturating<TOther>(long4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    static bool INumberBase<long4>.TryConvertFromTruncating<TOther>(TOther value, out long4 result)
        => NumberConversion.TryConvertFrom<long4, long, TOther, NumberConversion.Truncating>(value, out result);

    static bool INumberBase<long4>.TryConvertToTruncating<TOther>(long4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 Multiply(long a, long4 b) => a * b;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 operator *(long4 a, long b) => new(a.X * b, a.Y * b, a.Z * b, a.W * b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 operator /(long4 a, long b) => new(a.X / b, a.Y / b, a.Z / b, a.W / b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 operator *(long a, long4 b) => new(a * b.X, a * b.Y, a * b.Z, a * b.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 Clamp(long4 value, long4 min, long4 max) => Min(Max(value, min), max);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 Max(long4 a, long4 b)
        => new(long.Max(a.X, b.X), long.Max(a.Y, b.Y), long.Max(a.Z, b.Z), long.Max(a.W, b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 Min(long4 a, long4 b)
        => new(long.Min(a.X, b.X), long.Min(a.Y, b.Y), long.Min(a.Z, b.Z), long.Min(a.W, b.W));

    static long4 INumber<long4>.MaxNumber(long4 a, long4 b) => Max(a, b);

    static long4 INumber<long4>.MinNumber(long4 a, long4 b) => Min(a, b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 CopySign(long4 value, long4 sign)
        => new(long.CopySign(value.X, sign.X), long.CopySign(value.Y, sign.Y), long.CopySign(value.Z, sign.Z), long.CopySign(value.W, sign.W));

    static long4 INumber<long4>.ClampNative(long4 value, long4 min, long4 max) => Clamp(value, min, max);

    static long4 INumber<long4>.MaxNative(long4 a, long4 b) => Max(a, b);

    static long4 INumber<long4>.MinNative(long4 a, long4 b) => Min(a, b);

    /// <summary>
    /// A vector has no single sign, so the generic Sign throws instead of summarising the
    /// components.
    /// </summary>
    static int INumber<long4>.Sign(long4 value) => throw new NotSupportedException("long4 has no scalar sign.");

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long4 operator %(long4 a, long4 b) => new(a.X % b.X, a.Y % b.Y, a.Z % b.Z, a.W % b.W);

    /// <summary>
    /// CompareTo and the interface comparison operators below throw, because vectors have no total
    /// order. Direct use of &lt;, &lt;=, &gt; and &gt;= on long4 binds to the public operators that
    /// return bool4, so the throwing versions are reached only through generic or interface calls.
    /// </summary>
    int IComparable.CompareTo(object? obj) => throw new NotSupportedException("long4 has no total order.");

    int IComparable<long4>.CompareTo(long4 other) => throw new NotSupportedException("long4 has no total order.");

    static bool IComparisonOperators<long4, long4, bool>.operator <(long4 a, long4 b)
        => throw new NotSupportedException("long4 has no total order.");

    static bool IComparisonOperators<long4, long4, bool>.operator <=(long4 a, long4 b)
        => throw new NotSupportedException("long4 has no total order.");

    static bool IComparisonOperators<long4, long4, bool>.operator >(long4 a, long4 b)
        => throw new NotSupportedException("long4 has no total order.");

    static bool IComparisonOperators<long4, long4, bool>.operator >=(long4 a, long4 b)
        => throw new NotSupportedException("long4 has no total order.");

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <(long4 a, long4 b) => new(a.X < b.X, a.Y < b.Y, a.Z < b.Z, a.W < b.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <=(long4 a, long4 b) => new(a.X <= b.X, a.Y <= b.Y, a.Z <= b.Z, a.W <= b.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >(long4 a, long4 b) => new(a.X > b.X, a.Y > b.Y, a.Z > b.Z, a.W > b.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >=(long4 a, long4 b) => new(a.X >= b.X, a.Y >= b.Y, a.Z >= b.Z, a.W >= b.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsZero(long4 value) => new(value.X == 0L, value.Y == 0L, value.Z == 0L, value.W == 0L);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<long4>.IsZero(long4 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static long4 operator ++(long4 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static long4 operator --(long4 value) => value - One;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsEvenInteger(long4 value)
        => new(long.IsEvenInteger(value.X), long.IsEvenInteger(value.Y), long.IsEvenInteger(value.Z), long.IsEvenInteger(value.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsOddInteger(long4 value)
        => new(long.IsOddInteger(value.X), long.IsOddInteger(value.Y), long.IsOddInteger(value.Z), long.IsOddInteger(value.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsNegative(long4 value)
        => new(long.IsNegative(value.X), long.IsNegative(value.Y), long.IsNegative(value.Z), long.IsNegative(value.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsPositive(long4 value)
        => new(long.IsPositive(value.X), long.IsPositive(value.Y), long.IsPositive(value.Z), long.IsPositive(value.W));

    /// <summary>
    /// Broadcasts -1 to every component, so each bit of every component is set.
    /// </summary>
    public static long4 NegativeOne => new(-1L);
}
