/*
 * Two-component vector of 64-bit signed integers that works both as a small value type with direct
 * memory access and as a generic number through the INumber interfaces, so it can pass through
 * generic numeric code. Most arithmetic, bitwise and min/max operations act on X and Y
 * independently. Yes-or-no questions asked through INumberBase hold only when they hold for both
 * components. Formatting and parsing funnel into one ToString overload and into StringHelpers, and
 * conversions from other number types go through NumberConversion. Debuggers show its ToString
 * text and, through VectorDebugView2, X, Y and the double Length.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

[SwizzleBoolean]
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebuggerDisplay("{ToString(),nq}")]
[DebuggerTypeProxy(typeof(VectorDebugView2<long2, long, double>))]
public partial struct long2
    : ISpanFormattable,
      IVector2<long2, long>
{
    /// <summary>
    /// Copies both components with one unaligned 16-byte write into the start of destination;
    /// elements after the first two are left untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<long> destination)
    {
        // The check must come before the raw write, which would otherwise run past the end of a
        // shorter span.
        if (destination.Length < ComponentCount)
            throw new ArgumentException("Length must be at least 2.", nameof(destination));

        Unsafe.WriteUnaligned(ref Unsafe.As<long, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    /// <summary>
    /// Same copy as CopyTo, but a too-short destination returns false instead of throwing, and
    /// nothing is written in that case.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<long> destination)
    {
        if (destination.Length < ComponentCount)
            return false;

        Unsafe.WriteUnaligned(ref Unsafe.As<long, byte>(ref MemoryMarshal.GetReference(destination)), this);

        return true;
    }

    /// <summary>
    /// Combines the same two components that Equals compares, so equal vectors hash alike.
    /// </summary>
    public override readonly int GetHashCode()
    {
        return HashCode.Combine(X, Y);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(long2 other)
    {
        return X.Equals(other.X) && Y.Equals(other.Y);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj)
    {
        // A boxed long2 compares by components; any other type, or null, gives false.
        return obj is long2 other && Equals(other);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(long2 a, long2 b)
    {
        return a.X == b.X && a.Y == b.Y;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(long2 a, long2 b) => !(a == b);

    /// <summary>
    /// Uses the general "G" format with the current culture, so the text can differ between
    /// machines with different culture settings.
    /// </summary>
    public override readonly string ToString()
    {
        return ToString("G", CultureInfo.CurrentCulture);
    }

    public readonly string ToString(string? format)
    {
        return ToString(format, CultureInfo.CurrentCulture);
    }

    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // The separator is the culture's digit group separator followed by a space; with the
        // invariant culture (3, -4) prints as "<3, -4>".
        string sep = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        return $"<{X.ToString(format, formatProvider)}{sep} {Y.ToString(format, formatProvider)}>";
    }

    /// <summary>
    /// Both TryFormat overloads pass the vector to StringHelpers with long as the component type;
    /// one writes chars, the other bytes.
    /// </summary>
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
    {
        return StringHelpers.TryFormat<long2, long>(this, destination, out charsWritten, format, provider);
    }

    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
    {
        return StringHelpers.TryFormat<long2, long>(this, destination, out bytesWritten, format, provider);
    }

    /// <summary>
    /// The string overloads reject null up front and then share the span path; the style defaults
    /// to NumberStyles.Integer.
    /// </summary>
    public static long2 Parse(string s, IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s, nameof(s));
        return Parse(s.AsSpan(), NumberStyles.Integer, provider);
    }

    public static long2 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
    {
        return Parse(s, NumberStyles.Integer, provider);
    }

    public static long2 Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s, nameof(s));
        return Parse(s.AsSpan(), style, provider);
    }

    public static long2 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // Parse is TryParse plus a FormatException, so both accept exactly the same inputs.
        if (!TryParse(s, style, provider, out long2 result))
        {
            throw new FormatException($"'{s}' is not in a valid {nameof(long2)} format.");
        }

        return result;
    }

    /// <summary>
    /// Unlike Parse, a null string does not throw here: AsSpan turns it into an empty span, which
    /// is handed to the parser.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out long2 result)
    {
        return TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);
    }

    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out long2 result)
    {
        return TryParse(s, NumberStyles.Integer, provider, out result);
    }

    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out long2 result)
    {
        return TryParse(s.AsSpan(), style, provider, out result);
    }

    /// <summary>
    /// Every parsing overload ends here, in the shared StringHelpers routine.
    /// </summary>
    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out long2 result)
    {
        return StringHelpers.TryParse<long2, long>(s, style, provider, out result);
    }


    /// <summary>
    /// 8 bytes per component times ComponentCount matches the 16-byte size fixed by the struct
    /// layout.
    /// </summary>
    public static int ComponentSize => sizeof(long);
    public static int ComponentCount => 2;
    /// <summary>
    /// Explicit implementations let generic code written against IVector2 read and write the
    /// components.
    /// </summary>
    long IVector2<long2, long>.X
    {
        readonly get => X;
        set => X = value;
    }

    long IVector2<long2, long>.Y
    {
        readonly get => Y;
        set => Y = value;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public long2(long x, long y)
    {
        X = x;
        Y = y;
    }

    /// <summary>
    /// Broadcasts one value to both components, e.g. new long2(7) is (7, 7); Zero, One and
    /// NegativeOne are built this way.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public long2(long xy) : this(xy, xy)
    {
    }

    /// <summary>
    /// Reads the first two elements in one unaligned load; any further elements are ignored.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public long2(scoped ReadOnlySpan<long> span)
    {
        // With a shorter span the load would read past its end.
        if (span.Length < 2)
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 2.");

        this = Unsafe.ReadUnaligned<long2>(ref Unsafe.As<long, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <summary>
    /// Lets generic code create the vector from a span through the interface, with the same length
    /// rule.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static long2 IComponentTuple<long2, long>.Create(scoped ReadOnlySpan<long> span)
    {
        return new long2(span);
    }

    public static long2 UnitX { get; } = new(1, 0);
    public static long2 UnitY { get; } = new(0, 1);

    /// <summary>
    /// Index 0 is X and index 1 is Y.
    /// </summary>
    public long this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // Casting to uint folds the negative check into one compare: -1 becomes 4294967295 and
            // fails just as 2 does.
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));

            // Steps index longs forward from X, which works because the sequential layout puts Y
            // directly after X.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));

            Unsafe.Add(ref this.X, index) = value;
        }
    }

    public readonly void Deconstruct(out long x, out long y)
    {
        x = X;
        y = Y;
    }

    /// <summary>
    /// The span aliases this vector's own storage, so writing through it changes X and Y in place;
    /// it cannot outlive the variable it came from.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<long> AsSpan()
    {
        return MemoryMarshal.CreateSpan(ref Unsafe.As<long2, long>(ref this), ComponentCount);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<long> AsReadOnlySpan()
    {
        // Unsafe.AsRef drops readonly only to build the reference; the span returned is read-only,
        // so the vector cannot be changed through it.
        return MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<long2, long>(ref Unsafe.AsRef(in this)), ComponentCount);
    }


    /// <summary>
    /// Squares are taken in double, where a component of 4,000,000,000 squares to 1.6e19, above
    /// long.MaxValue; (3, 4) gives 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly double Length()
    {
        return Math.Sqrt((double)X * X + (double)Y * Y);
    }

    /// <summary>
    /// Sum of the squared components in long arithmetic, e.g. (3, 4) gives 25.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly long LengthSquared()
    {
        return Dot(this, this);
    }



    /// <summary>
    /// Differences and squares are both computed in double, so components far apart stay within
    /// range; (1, 1) to (4, 5) gives 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double Distance(long2 a, long2 b)
    {
        return Math.Sqrt(((double)a.X - b.X) * ((double)a.X - b.X) + ((double)a.Y - b.Y) * ((double)a.Y - b.Y));
    }

    /// <summary>
    /// Same formula in long arithmetic, giving the square of Distance, e.g. 25 for (1, 1) and (4,
    /// 5).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long DistanceSquared(long2 a, long2 b)
    {
        return (a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y);
    }

    /// <summary>
    /// Sums the componentwise products: (1, 2)·(3, 4) = 3 + 8 = 11.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long Dot(long2 a, long2 b)
    {
        return a.X * b.X + a.Y * b.Y;
    }


    /// <summary>
    /// Generic code needs a single answer, so the vector counts as a power of two only when both
    /// components are.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<long2>.IsPow2(long2 value)
    {
        return long.IsPow2(value.X) && long.IsPow2(value.Y);
    }

    /// <summary>
    /// Floor of each component's base-2 logarithm, e.g. (8, 10) gives (3, 3).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 Log2(long2 value)
    {
        return new long2(long.Log2(value.X), long.Log2(value.Y));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 operator &(long2 a, long2 b)
    {
        return new(a.X & b.X, a.Y & b.Y);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 operator |(long2 a, long2 b)
    {
        return new(a.X | b.X, a.Y | b.Y);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 operator ^(long2 a, long2 b)
    {
        return new(a.X ^ b.X, a.Y ^ b.Y);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 operator ~(long2 value)
    {
        return new(~value.X, ~value.Y);
    }

    /// <summary>
    /// Public counterpart of the interface method that reports each component separately instead of
    /// merging them.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsPow2(long2 value)
    {
        return new bool2(long.IsPow2(value.X), long.IsPow2(value.Y));
    }

    /// <summary>
    /// Counts set bits per component in 64-bit two's complement, e.g. (7, -1) gives (3, 64).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 PopCount(long2 value)
    {
        return new(long.PopCount(value.X), long.PopCount(value.Y));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 LeadingZeroCount(long2 value)
    {
        return new(long.LeadingZeroCount(value.X), long.LeadingZeroCount(value.Y));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 TrailingZeroCount(long2 value)
    {
        return new(long.TrailingZeroCount(value.X), long.TrailingZeroCount(value.Y));
    }

    /// <summary>
    /// Both components rotate by the same amount within their own 64 bits; bits never move between
    /// X and Y.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 RotateLeft(long2 value, int rotateAmount)
    {
        return new(long.RotateLeft(value.X, rotateAmount), long.RotateLeft(value.Y, rotateAmount));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 RotateRight(long2 value, int rotateAmount)
    {
        return new(long.RotateRight(value.X, rotateAmount), long.RotateRight(value.Y, rotateAmount));
    }

    /// <summary>
    /// A new value is built on each access, unlike UnitX and UnitY, which are stored once.
    /// </summary>
    public static long2 Zero => new(0);
    public static long2 One => new(1);

    /// <summary>
    /// The interface identities are the all-zero and all-one vectors, matching the componentwise +
    /// and *.
    /// </summary>
    static long2 IAdditiveIdentity<long2, long2>.AdditiveIdentity => Zero;
    static long2 IMultiplicativeIdentity<long2, long2>.MultiplicativeIdentity => One;

    static int INumberBase<long2>.Radix => 2;

    /// <summary>
    /// Uses a wrapping absolute value, so long.MinValue does not throw as Math.Abs would.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 Abs(long2 value)
    {
        return new(WrappingAbs(value.X), WrappingAbs(value.Y));

        static long WrappingAbs(long value)
        {
            // Negates in unsigned arithmetic: for -5, 0 minus (2^64 - 5) wraps to 5; for
            // long.MinValue the result is 2^63, which casts back to long.MinValue.
            return value >= 0 ? value : (long)(0ul - (ulong)value);
        }
    }

    static bool INumberBase<long2>.IsCanonical(long2 value)
    {
        return true;
    }

    static bool INumberBase<long2>.IsComplexNumber(long2 value)
    {
        return false;
    }

    static bool INumberBase<long2>.IsImaginaryNumber(long2 value)
    {
        return false;
    }

    /// <summary>
    /// These INumberBase predicates hold only when they hold for both components, so (2, 3) is
    /// neither even nor odd.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<long2>.IsEvenInteger(long2 value)
    {
        return (value.X & 1) == 0 && (value.Y & 1) == 0;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<long2>.IsOddInteger(long2 value)
    {
        // Masking the low bit works for negatives too, since -3 & 1 is 1 in two's complement.
        return (value.X & 1) == 1 && (value.Y & 1) == 1;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<long2>.IsNegative(long2 value)
    {
        return value.X < 0 && value.Y < 0;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<long2>.IsPositive(long2 value)
    {
        // Zero counts as positive, as with long.IsPositive, so (0, 0) is positive and (-1, 2) is
        // neither positive nor negative.
        return value.X >= 0 && value.Y >= 0;
    }

    static bool INumberBase<long2>.IsFinite(long2 value)
    {
        return true;
    }

    static bool INumberBase<long2>.IsInfinity(long2 value)
    {
        return false;
    }

    static bool INumberBase<long2>.IsNegativeInfinity(long2 value)
    {
        return false;
    }

    static bool INumberBase<long2>.IsPositiveInfinity(long2 value)
    {
        return false;
    }

    static bool INumberBase<long2>.IsInteger(long2 value)
    {
        return true;
    }

    static bool INumberBase<long2>.IsRealNumber(long2 value)
    {
        return true;
    }

    static bool INumberBase<long2>.IsNaN(long2 value)
    {
        return false;
    }

    /// <summary>
    /// The vector counts as normal here only when neither component is zero.
    /// </summary>
    static bool INumberBase<long2>.IsNormal(long2 value)
    {
        return value.X != 0 && value.Y != 0;
    }

    static bool INumberBase<long2>.IsSubnormal(long2 value)
    {
        return false;
    }

    /// <summary>
    /// Picks, per component, the value with the larger absolute value, as long.MaxMagnitude does;
    /// the Number variants give the same result because long has no NaN.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 MaxMagnitude(long2 a, long2 b)
    {
        return new(long.MaxMagnitude(a.X, b.X), long.MaxMagnitude(a.Y, b.Y));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 MaxMagnitudeNumber(long2 a, long2 b)
    {
        return new(long.MaxMagnitude(a.X, b.X), long.MaxMagnitude(a.Y, b.Y));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 MinMagnitude(long2 a, long2 b)
    {
        return new(long.MinMagnitude(a.X, b.X), long.MinMagnitude(a.Y, b.Y));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 MinMagnitudeNumber(long2 a, long2 b)
    {
        return new(long.MinMagnitude(a.X, b.X), long.MinMagnitude(a.Y, b.Y));
    }

    /// <summary>
    /// Negate and unary minus negate each component; in an unchecked context long.MinValue stays
    /// long.MinValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 Negate(long2 value)
    {
        return -value;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 operator +(long2 a, long2 b)
    {
        return new(a.X + b.X, a.Y + b.Y);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 operator -(long2 a, long2 b)
    {
        return new(a.X - b.X, a.Y - b.Y);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 operator *(long2 a, long2 b)
    {
        return new(a.X * b.X, a.Y * b.Y);
    }

    /// <summary>
    /// Integer division truncates toward zero per component, e.g. (7, -7) / (2, 2) is (3, -3); a
    /// zero component in b throws DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 operator /(long2 a, long2 b)
    {
        return new(a.X / b.X, a.Y / b.Y);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 operator -(long2 a)
    {
        return new(-a.X, -a.Y);
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 operator +(long2 a)
    {
        return a;
    }

    /// <summary>
    /// The three conversions from other number types go through NumberConversion and differ only in
    /// the mode type given as the last type argument.
    /// </summary>
    static bool INumberBase<long2>.TryConvertFromChecked<TOther>(TOther value, out long2 result)
    {
        return NumberConversion.TryConvertFrom<long2, long, TOther, NumberConversion.Checked>(value, out result);
    }

    static bool INumberBase<long2>.TryConvertToChecked<TOther>(long2 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    static bool INumberBase<long2>.TryConvertFromSaturating<TOther>(TOther value, out long2 result)
    {
        return NumberConversion.TryConvertFrom<long2, long, TOther, NumberConversion.Saturating>(value, out result);
    }

    static bool INumberBase<long2>.TryConvertToSaturating<TOther>(long2 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    static bool INumberBase<long2>.TryConvertFromTruncating<TOther>(TOther value, out long2 result)
    {
        return NumberConversion.TryConvertFrom<long2, long, TOther, NumberConversion.Truncating>(value, out result);
    }

    static bool INumberBase<long2>.TryConvertToTruncating<TOther>(long2 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    /// <summary>
    /// Delegates to the scalar-first operator, so the scalar scales each component.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 Multiply(long a, long2 b)
    {
        return a * b;
    }



    /// <summary>
    /// The scalar operators apply the same long to both components, e.g. (2, 3) * 4 is (8, 12);
    /// dividing by a zero scalar throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 operator *(long2 a, long b)
    {
        return new(a.X * b, a.Y * b);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 operator /(long2 a, long b)
    {
        return new(a.X / b, a.Y / b);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 operator *(long a, long2 b)
    {
        return new(a * b.X, a * b.Y);
    }

    /// <summary>
    /// Max runs first and then Min, so max wins where min exceeds it: value 5, min 10, max 3 gives
    /// 10 from Max, then 3 from Min.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 Clamp(long2 value, long2 min, long2 max)
    {
        return Min(Max(value, min), max);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 Max(long2 a, long2 b)
    {
        return new(long.Max(a.X, b.X), long.Max(a.Y, b.Y));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 Min(long2 a, long2 b)
    {
        return new(long.Min(a.X, b.X), long.Min(a.Y, b.Y));
    }

    /// <summary>
    /// The Number and Native variants map to the plain componentwise Max, Min and Clamp.
    /// </summary>
    static long2 INumber<long2>.MaxNumber(long2 a, long2 b)
    {
        return Max(a, b);
    }

    static long2 INumber<long2>.MinNumber(long2 a, long2 b)
    {
        return Min(a, b);
    }

    /// <summary>
    /// Gives each component of value the sign of the matching component of sign, e.g. (5, -6) with
    /// (-1, 1) gives (-5, 6).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 CopySign(long2 value, long2 sign)
    {
        return new(long.CopySign(value.X, sign.X), long.CopySign(value.Y, sign.Y));
    }

    static long2 INumber<long2>.ClampNative(long2 value, long2 min, long2 max)
    {
        return Clamp(value, min, max);
    }

    static long2 INumber<long2>.MaxNative(long2 a, long2 b)
    {
        return Max(a, b);
    }

    static long2 INumber<long2>.MinNative(long2 a, long2 b)
    {
        return Min(a, b);
    }

    /// <summary>
    /// One sign for the whole vector is not defined, so generic code that asks for it gets
    /// NotSupportedException.
    /// </summary>
    static int INumber<long2>.Sign(long2 value)
    {
        throw new NotSupportedException("long2 has no scalar sign.");
    }

    /// <summary>
    /// The remainder takes the sign of the dividend per component, as with long, e.g. (-7, 7) % (2,
    /// 2) is (-1, 1); a zero divisor throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long2 operator %(long2 a, long2 b)
    {
        return new(a.X % b.X, a.Y % b.Y);
    }

    /// <summary>
    /// The interface comparisons expect one ordering of whole vectors, which this type does not
    /// define, so they throw; the public operators below compare per component and return bool2
    /// instead.
    /// </summary>
    int IComparable.CompareTo(object? obj)
    {
        throw new NotSupportedException("long2 has no total order.");
    }

    int IComparable<long2>.CompareTo(long2 other)
    {
        throw new NotSupportedException("long2 has no total order.");
    }

    static bool IComparisonOperators<long2, long2, bool>.operator <(long2 a, long2 b)
    {
        throw new NotSupportedException("long2 has no total order.");
    }

    static bool IComparisonOperators<long2, long2, bool>.operator <=(long2 a, long2 b)
    {
        throw new NotSupportedException("long2 has no total order.");
    }

    static bool IComparisonOperators<long2, long2, bool>.operator >(long2 a, long2 b)
    {
        throw new NotSupportedException("long2 has no total order.");
    }

    static bool IComparisonOperators<long2, long2, bool>.operator >=(long2 a, long2 b)
    {
        throw new NotSupportedException("long2 has no total order.");
    }

    /// <summary>
    /// Each component is compared on its own: (1, 5) &lt; (2, 3) is (true, false).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator <(long2 a, long2 b)
    {
        return new(a.X < b.X, a.Y < b.Y);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator <=(long2 a, long2 b)
    {
        return new(a.X <= b.X, a.Y <= b.Y);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator >(long2 a, long2 b)
    {
        return new(a.X > b.X, a.Y > b.Y);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator >=(long2 a, long2 b)
    {
        return new(a.X >= b.X, a.Y >= b.Y);
    }

    /// <summary>
    /// Per-component zero test; the interface version below reduces it with All.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsZero(long2 value)
    {
        return new bool2(value.X == 0, value.Y == 0);
    }

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<long2>.IsZero(long2 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static long2 operator ++(long2 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static long2 operator --(long2 value) => value - One;

    /// <summary>
    /// Public per-component parity and sign tests, unlike the interface versions, which require
    /// both components to agree.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsEvenInteger(long2 value)
    {
        return new bool2(long.IsEvenInteger(value.X), long.IsEvenInteger(value.Y));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsOddInteger(long2 value)
    {
        return new bool2(long.IsOddInteger(value.X), long.IsOddInteger(value.Y));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsNegative(long2 value)
    {
        return new bool2(long.IsNegative(value.X), long.IsNegative(value.Y));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsPositive(long2 value)
    {
        return new bool2(long.IsPositive(value.X), long.IsPositive(value.Y));
    }

    public static long2 NegativeOne => new(-1);

    /// <summary>
    /// XmlSerializer ignores these aliases, so the components are not written again under swizzle
    /// names.
    /// </summary>
    [XmlIgnore]
    public long2 XY
    {
        readonly get => this;
        set => this = value;
    }
    /// <summary>
    /// Reading YX swaps the components, and assigning to it writes them back swapped, so v.YX = (1,
    /// 2) sets X to 2 and Y to 1.
    /// </summary>
    [XmlIgnore]
    public long2 YX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X);
        set { Y = value.X; X = value.Y; }
    }

    /// <summary>
    /// R and G are colour-style names for X and Y and share their storage.
    /// </summary>
    [XmlIgnore]
    public long R
    {
        readonly get => X;
        set => X = value;
    }
    [XmlIgnore]
    public long G
    {
        readonly get => Y;
        set => Y = value;
    }

    [XmlIgnore]
    public long2 RG
    {
        readonly get => this;
        set => this = value;
    }
    /// <summary>
    /// Same swap as YX, expressed through the R and G aliases.
    /// </summary>
    [XmlIgnore]
    public long2 GR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X);
        set { G = value.R; R = value.G; }
    }
}
