/*
 * Defines a two-component vector of unsigned 64-bit integers that takes part in the generic math
 * interfaces and also offers per-component bitwise, arithmetic and comparison operations. Most
 * operators apply the scalar ulong operation to X and Y on their own and build a new vector, so
 * overflow wraps per component. Comparisons, predicates and zero tests come in two forms: public
 * ones return a bool2 with one flag per component, while explicit interface versions reduce to one
 * bool or throw where no single answer exists. Copying, span views and indexing reinterpret the
 * struct's memory as two adjacent ulongs. Formatting and parsing pass through to StringHelpers,
 * and conversions from other numeric types pass through to NumberConversion.
 */
using System.Buffers;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Xml.Serialization;
using CommunityToolkit.HighPerformance;

namespace Ellatix.Numerics;

[StructLayout(LayoutKind.Sequential)]
// ReSharper disable once PartialTypeWithSinglePart
public partial struct ulong2 : IVector2<ulong2, ulong>
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<ulong> destination)
    {
        // Only the first two elements are written; any elements beyond them in a longer
        // destination stay untouched.
        if (destination.Length < ComponentCount)
        {
            throw new ArgumentException("Length must be at least 2.", nameof(destination));
        }

        // Writes all 16 bytes of the struct in one unaligned store at the start of the span, so X
        // lands in element 0 and Y in element 1.
        Unsafe.WriteUnaligned(ref Unsafe.As<ulong, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<ulong> destination)
    {
        // Returns false for a short destination where CopyTo would throw, and writes nothing in
        // that case.
        if (destination.Length < ComponentCount)
        {
            return false;
        }

        Unsafe.WriteUnaligned(ref Unsafe.As<ulong, byte>(ref MemoryMarshal.GetReference(destination)), this);
        return true;
    }

    /// <summary>
    /// Built from the same two components that Equals compares, so equal vectors always hash the
    /// same.
    /// </summary>
    public readonly override int GetHashCode() => HashCode.Combine(X, Y);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(ulong2 other) => this.X.Equals(other.X) && this.Y.Equals(other.Y);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly override bool Equals([NotNullWhen(true)] object? obj) => obj is ulong2 value && Equals(value);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(ulong2 a, ulong2 b) => a.X == b.X && a.Y == b.Y;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(ulong2 a, ulong2 b) => !(a == b);

    public readonly override string ToString() => ToString("G", CultureInfo.CurrentCulture);

    public readonly string ToString(string? format) => ToString(format, CultureInfo.CurrentCulture);

    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // Uses the culture's group separator between the components, so the invariant culture
        // gives "<1, 2>" for X = 1, Y = 2.
        string separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}>";
    }

    public readonly bool TryFormat(Span<char> destination, out int charsWritten,
                                   ReadOnlySpan<char> format, IFormatProvider? provider)
    {
        // The char and UTF-8 byte overloads both hand the same format and provider to the shared
        // helper, which reports how much it wrote.
        return StringHelpers.TryFormat<ulong2, ulong>(this, destination, out charsWritten, format, provider);
    }

    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten,
                                   ReadOnlySpan<char> format, IFormatProvider? provider)
    {
        return StringHelpers.TryFormat<ulong2, ulong>(this, destination, out bytesWritten, format, provider);
    }

    public static ulong2 Parse(string s, IFormatProvider? provider)
    {
        // The string overloads throw ArgumentNullException on null before reaching the span path.
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), NumberStyles.Integer, provider);
    }

    public static ulong2 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
    {
        return Parse(s, NumberStyles.Integer, provider);
    }

    public static ulong2 Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), style, provider);
    }

    public static ulong2 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // Parse is TryParse plus an exception; the message quotes the rejected input.
        if (!TryParse(s, style, provider, out ulong2 result))
        {
            throw new FormatException($"'{s}' is not in a valid {nameof(ulong2)} format.");
        }
        return result;
    }

    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider,
                                out ulong2 result)
    {
        // A null string becomes an empty span here instead of throwing, so the helper decides the
        // result for null input.
        return TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);
    }

    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider,
                                out ulong2 result)
    {
        return TryParse(s, NumberStyles.Integer, provider, out result);
    }

    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style,
                                IFormatProvider? provider, out ulong2 result)
    {
        return TryParse(s.AsSpan(), style, provider, out result);
    }

    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style,
                                IFormatProvider? provider, out ulong2 result)
    {
        // Every Parse and TryParse overload ends here; those that take no style pass
        // NumberStyles.Integer.
        return StringHelpers.TryParse<ulong2, ulong>(s, style, provider, out result);
    }

    /// <summary>
    /// ComponentSize is 8 bytes and ComponentCount is 2, so the vector spans 16 bytes; the span
    /// checks and copies depend on these values.
    /// </summary>
    public static int ComponentSize => sizeof(ulong);
    public static int ComponentCount => 2;

    /// <summary>
    /// Explicit interface properties that forward to X and Y, so generic code typed on IVector2
    /// reads and writes the same storage.
    /// </summary>
    ulong IVector2<ulong2, ulong>.X
    {
        readonly get => X;
        set => X = value;
    }

    ulong IVector2<ulong2, ulong>.Y
    {
        readonly get => Y;
        set => Y = value;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ulong2(ulong x, ulong y)
    {
        X = x;
        Y = y;
    }

    /// <summary>
    /// Broadcasts one value into both components, so new ulong2(7) equals new ulong2(7, 7).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ulong2(ulong xy) : this(xy, xy) { }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ulong2(ReadOnlySpan<ulong> span)
    {
        // Extra elements past the first two are ignored; a span with fewer than two throws before
        // any memory is read.
        if (span.Length < ComponentCount)
        {
            throw new ArgumentOutOfRangeException(nameof(span), $"Length must be at least {ComponentCount}.");
        }

        // Reads 16 bytes unaligned from the start of the span straight into this, which needs X
        // and Y adjacent in the sequential layout.
        this = Unsafe.ReadUnaligned<ulong2>(in Unsafe.As<ulong, byte>(ref MemoryMarshal.GetReference(span)));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static ulong2 IComponentTuple<ulong2, ulong>.Create(ReadOnlySpan<ulong> span) => new(span);

    public static ulong2 UnitX => new(1ul, 0ul);
    public static ulong2 UnitY => new(0ul, 1ul);

    public ulong this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // Casting to uint folds the negative case into one comparison: index -1 becomes
            // 4294967295, which is at least 2 and throws.
            if ((uint)index >= (uint)ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            // Offsets from the address of X, so index 1 reaches Y only because Y directly follows
            // X in memory.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            if ((uint)index >= (uint)ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            // Writes through the same offset as the getter, so v[1] = 5 sets Y to 5.
            Unsafe.Add(ref X, index) = value;
        }
    }

    public readonly void Deconstruct(out ulong x, out ulong y)
    {
        x = X;
        y = Y;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<ulong> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<ulong2, ulong>(ref this), ComponentCount);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<ulong> AsReadOnlySpan()
    {
        // AsRef removes the readonly so a span can be built from a readonly member; the span
        // itself is read-only, so nothing can be written through it.
        return MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<ulong2, ulong>(ref Unsafe.AsRef(in this)), ComponentCount);
    }

    /// <summary>
    /// Converts each component to double before squaring so large values do not wrap, at the cost
    /// of double precision; (3, 4) gives 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly double Length() => Math.Sqrt((double)X * (double)X + (double)Y * (double)Y);

    /// <summary>
    /// Stays in ulong arithmetic, so it is exact for small vectors, (3, 4) gives 25, but wraps
    /// modulo 2^64 once the squares grow too large.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ulong LengthSquared() => ulong2.Dot(this, this);

    /// <summary>
    /// Converting before subtracting keeps a negative difference negative instead of wrapping to a
    /// huge unsigned value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double Distance(ulong2 a, ulong2 b) => Math.Sqrt(((double)a.X - (double)b.X) * ((double)a.X - (double)b.X) + ((double)a.Y - (double)b.Y) * ((double)a.Y - (double)b.Y));

    /// <summary>
    /// Unsigned subtraction wraps when a component of a is smaller, but squaring still gives the
    /// right answer modulo 2^64: 3 - 5 wraps to 2^64 - 2, and its square is 4 modulo 2^64.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong DistanceSquared(ulong2 a, ulong2 b) => (a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y);

    /// <summary>
    /// Products and their sum wrap modulo 2^64 under unchecked arithmetic.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong Dot(ulong2 a, ulong2 b) => a.X * b.X + a.Y * b.Y;

    #region Bitwise Operators

    /// <summary>
    /// The interface form needs both components to be powers of two; the public IsPow2 below gives
    /// a flag for each component.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static Boolean IBinaryNumber<ulong2>.IsPow2(ulong2 value) => ulong.IsPow2(value.X) && ulong.IsPow2(value.Y);

    /// <summary>
    /// Floor of the base-2 logarithm of each component; ulong.Log2 returns 0 for an input of 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 Log2(ulong2 value) => new(ulong.Log2(value.X), ulong.Log2(value.Y));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 operator &(ulong2 a, ulong2 b) => new(a.X & b.X, a.Y & b.Y);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 operator |(ulong2 a, ulong2 b) => new(a.X | b.X, a.Y | b.Y);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 operator ^(ulong2 a, ulong2 b) => new(a.X ^ b.X, a.Y ^ b.Y);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 operator ~(ulong2 value) => new(~value.X, ~value.Y);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsPow2(ulong2 value) => new(ulong.IsPow2(value.X), ulong.IsPow2(value.Y));

    /// <summary>
    /// Counts set bits per component, so (0b1011, 0) gives (3, 0).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 PopCount(ulong2 value) => new(ulong.PopCount(value.X), ulong.PopCount(value.Y));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 LeadingZeroCount(ulong2 value) => new(ulong.LeadingZeroCount(value.X),
                                                                ulong.LeadingZeroCount(value.Y));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 TrailingZeroCount(ulong2 value) => new(ulong.TrailingZeroCount(value.X),
                                                                 ulong.TrailingZeroCount(value.Y));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 RotateLeft(ulong2 value, int rotateAmount) => new(ulong.RotateLeft(value.X, rotateAmount),
                                                                            ulong.RotateLeft(value.Y, rotateAmount));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 RotateRight(ulong2 value, int rotateAmount) => new(ulong.RotateRight(value.X, rotateAmount),
                                                                             ulong.RotateRight(value.Y, rotateAmount));

    #endregion

    #region Arithmetic Identity

    /// <summary>
    /// Zero and One fill both components, so One is (1, 1), the per-component multiplicative
    /// identity.
    /// </summary>
    public static ulong2 Zero => new(0ul);
    public static ulong2 One => new(1ul);

    static ulong2 IAdditiveIdentity<ulong2, ulong2>.AdditiveIdentity => Zero;
    static ulong2 IMultiplicativeIdentity<ulong2, ulong2>.MultiplicativeIdentity => One;

    #endregion

    #region Number Constants

    /// <summary>
    /// Reports the base of the underlying binary integer representation.
    /// </summary>
    static Int32 INumberBase<ulong2>.Radix => 2;

    #endregion

    #region Absolute Value Functions

    /// <summary>
    /// An unsigned component cannot be negative, so the absolute value is the input unchanged.
    /// </summary>
    static ulong2 INumberBase<ulong2>.Abs(ulong2 value) => value;

    #endregion

    #region Classification Functions

    static Boolean INumberBase<ulong2>.IsCanonical(ulong2 value) => true;

    static Boolean INumberBase<ulong2>.IsComplexNumber(ulong2 value) => false;

    static Boolean INumberBase<ulong2>.IsImaginaryNumber(ulong2 value) => false;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static Boolean INumberBase<ulong2>.IsEvenInteger(ulong2 value) => (value.X & 1) == 0 && (value.Y & 1) == 0;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static Boolean INumberBase<ulong2>.IsOddInteger(ulong2 value) => (value.X & 1) != 0 && (value.Y & 1) != 0;

    static Boolean INumberBase<ulong2>.IsNegative(ulong2 value) => false;

    static Boolean INumberBase<ulong2>.IsPositive(ulong2 value) => true;

    static Boolean INumberBase<ulong2>.IsFinite(ulong2 value) => true;

    static Boolean INumberBase<ulong2>.IsInfinity(ulong2 value) => false;

    static Boolean INumberBase<ulong2>.IsNegativeInfinity(ulong2 value) => false;

    static Boolean INumberBase<ulong2>.IsPositiveInfinity(ulong2 value) => false;

    static Boolean INumberBase<ulong2>.IsInteger(ulong2 value) => true;

    static Boolean INumberBase<ulong2>.IsRealNumber(ulong2 value) => true;

    static Boolean INumberBase<ulong2>.IsNaN(ulong2 value) => false;

    /// <summary>
    /// True only when both components are nonzero.
    /// </summary>
    static Boolean INumberBase<ulong2>.IsNormal(ulong2 value) => value.X != 0 && value.Y != 0;

    static Boolean INumberBase<ulong2>.IsSubnormal(ulong2 value) => false;

    #endregion

    #region Magnitude Operations

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 MaxMagnitude(ulong2 a, ulong2 b) => Max(a, b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 MaxMagnitudeNumber(ulong2 a, ulong2 b) => Max(a, b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 MinMagnitude(ulong2 a, ulong2 b) => Min(a, b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 MinMagnitudeNumber(ulong2 a, ulong2 b) => Min(a, b);

    #endregion

    #region Arithmetic

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 Negate(ulong2 value) => -value;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 operator +(ulong2 a, ulong2 b) => new(a.X + b.X, a.Y + b.Y);

    /// <summary>
    /// Subtraction is per component and wraps below zero, so (1, 1) - (2, 0) gives (ulong.MaxValue,
    /// 1).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 operator -(ulong2 a, ulong2 b) => new(a.X - b.X, a.Y - b.Y);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 operator *(ulong2 a, ulong2 b) => new(a.X * b.X, a.Y * b.Y);

    /// <summary>
    /// Integer division per component; a zero in either component of b throws
    /// DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 operator /(ulong2 a, ulong2 b) => new(a.X / b.X, a.Y / b.Y);

    /// <summary>
    /// Writing 0ul - a keeps the operation in ulong, giving the two's complement of each component
    /// modulo 2^64.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 operator -(ulong2 a) => new(0ul - a.X, 0ul - a.Y);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 operator +(ulong2 a) => a;

    static bool INumberBase<ulong2>.TryConvertFromChecked<TOther>(TOther value, out ulong2 result) =>
        NumberConversion.TryConvertFrom<ulong2, ulong, TOther, NumberConversion.Checked>(value, out result);

    static bool INumberBase<ulong2>.TryConvertToChecked<TOther>(
        ulong2 value, [MaybeNullWhen(false)] out TOther result) where TOther : default
    {
        result = default;
        return false;
    }

    static bool INumberBase<ulong2>.TryConvertFromSaturating<TOther>(TOther value, out ulong2 result) =>
        NumberConversion.TryConvertFrom<ulong2, ulong, TOther, NumberConversion.Saturating>(value, out result);

    static bool INumberBase<ulong2>.TryConvertToSaturating<TOther>(
        ulong2 value, [MaybeNullWhen(false)] out TOther result) where TOther : default
    {
        result = default;
        return false;
    }

    static bool INumberBase<ulong2>.TryConvertFromTruncating<TOther>(TOther value, out ulong2 result) =>
        NumberConversion.TryConvertFrom<ulong2, ulong, TOther, NumberConversion.Truncating>(value, out result);

    static bool INumberBase<ulong2>.TryConvertToTruncating<TOther>(
        ulong2 value, [MaybeNullWhen(false)] out TOther result) where TOther : default
    {
        result = default;
        return false;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 Multiply(ulong a, ulong2 b) => a * b;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 operator *(ulong2 a, ulong b) => new(a.X * b, a.Y * b);

    /// <summary>
    /// Divides each component by the same scalar; a zero scalar throws DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 operator /(ulong2 a, ulong b) => new(a.X / b, a.Y / b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 operator *(ulong a, ulong2 b) => new(a * b.X, a * b.Y);

    #endregion

    #region Numeric Functions

    /// <summary>
    /// Max runs first and Min second, so where a lower bound exceeds the upper bound the upper
    /// bound wins: value 5, min 7, max 3 gives Max(5, 7) = 7, then Min(7, 3) = 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 Clamp(ulong2 value, ulong2 min, ulong2 max) => Min(Max(value, min), max);

    /// <summary>
    /// Chooses per component, so the result can mix parts of both inputs: Max((1, 9), (5, 2)) is
    /// (5, 9).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 Max(ulong2 a, ulong2 b) => new(ulong.Max(a.X, b.X), ulong.Max(a.Y, b.Y));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 Min(ulong2 a, ulong2 b) => new(ulong.Min(a.X, b.X), ulong.Min(a.Y, b.Y));

    static ulong2 INumber<ulong2>.MaxNumber(ulong2 a, ulong2 b) => Max(a, b);

    static ulong2 INumber<ulong2>.MinNumber(ulong2 a, ulong2 b) => Min(a, b);

    /// <summary>
    /// Unsigned values have no sign to copy, so the value comes back unchanged.
    /// </summary>
    static ulong2 INumber<ulong2>.CopySign(ulong2 value, ulong2 sign) => value;

    static ulong2 INumber<ulong2>.ClampNative(ulong2 value, ulong2 min, ulong2 max) =>
        Clamp(value, min, max);

    static ulong2 INumber<ulong2>.MaxNative(ulong2 a, ulong2 b) => Max(a, b);

    static ulong2 INumber<ulong2>.MinNative(ulong2 a, ulong2 b) => Min(a, b);

    static int INumber<ulong2>.Sign(ulong2 value)
    {
        // A vector whose components may differ in sign status has no single sign, so generic Sign
        // calls on ulong2 throw.
        throw new NotSupportedException("ulong2 has no scalar sign.");
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong2 operator %(ulong2 a, ulong2 b) => new(a.X % b.X, a.Y % b.Y);

    int IComparable.CompareTo(object? obj)
    {
        // Ordering through IComparable throws in both forms; use the bool2 comparison operators
        // for per-component results.
        throw new NotSupportedException("ulong2 has no total order.");
    }

    int IComparable<ulong2>.CompareTo(ulong2 other)
    {
        throw new NotSupportedException("ulong2 has no total order.");
    }

    /// <summary>
    /// These explicit operators serve only generic code constrained on IComparisonOperators and
    /// always throw; direct use of &lt; on ulong2 resolves to the public bool2 operators further
    /// down.
    /// </summary>
    static bool IComparisonOperators<ulong2, ulong2, bool>.operator <(ulong2 a, ulong2 b)
    {
        throw new NotSupportedException("ulong2 has no total order.");
    }

    static bool IComparisonOperators<ulong2, ulong2, bool>.operator <=(ulong2 a, ulong2 b)
    {
        throw new NotSupportedException("ulong2 has no total order.");
    }

    static bool IComparisonOperators<ulong2, ulong2, bool>.operator >(ulong2 a, ulong2 b)
    {
        throw new NotSupportedException("ulong2 has no total order.");
    }

    static bool IComparisonOperators<ulong2, ulong2, bool>.operator >=(ulong2 a, ulong2 b)
    {
        throw new NotSupportedException("ulong2 has no total order.");
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator <(ulong2 a, ulong2 b) => new(a.X < b.X, a.Y < b.Y);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator <=(ulong2 a, ulong2 b) => new(a.X <= b.X, a.Y <= b.Y);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator >(ulong2 a, ulong2 b) => new(a.X > b.X, a.Y > b.Y);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator >=(ulong2 a, ulong2 b) => new(a.X >= b.X, a.Y >= b.Y);

    /// <summary>
    /// Zero test per component; the interface form below needs both flags set.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsZero(ulong2 value) => new(value.X == 0, value.Y == 0);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<ulong2>.IsZero(ulong2 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static ulong2 operator ++(ulong2 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static ulong2 operator --(ulong2 value) => value - One;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsEvenInteger(ulong2 value) => new(ulong.IsEvenInteger(value.X),
                                                            ulong.IsEvenInteger(value.Y));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsOddInteger(ulong2 value) => new(ulong.IsOddInteger(value.X),
                                                           ulong.IsOddInteger(value.Y));

    #endregion

    #region Swizzling

    /// <summary>
    /// XmlIgnore keeps XmlSerializer from emitting these alias properties.
    /// </summary>
    [XmlIgnore]
    public ulong2 XY
    {
        // Gets a copy of the whole vector; the setter replaces both components at once.
        readonly get => this;
        set => this = value;
    }

    [XmlIgnore]
    public ulong2 YX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X);
        set
        {
            // Storing a vector through YX swaps it in: setting YX to (1, 2) leaves X = 2 and Y =
            // 1.
            Y = value.X;
            X = value.Y;
        }
    }

    [XmlIgnore]
    public ulong R
    {
        // R and G are color-style names for the same storage as X and Y.
        readonly get => X;
        set => X = value;
    }

    [XmlIgnore]
    public ulong G
    {
        readonly get => Y;
        set => Y = value;
    }

    [XmlIgnore]
    public ulong2 RG
    {
        // Same as XY under the color names: reads a copy, writes both components.
        readonly get => this;
        set => this = value;
    }

    [XmlIgnore]
    public ulong2 GR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X);
        set
        {
            // Like YX, assigning GR stores the components swapped, going through the R and G
            // aliases.
            G = value.R;
            R = value.G;
        }
    }

    #endregion
}
