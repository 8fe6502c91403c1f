/*
 * Holds a three-component vector of unsigned 64-bit integers and implements the generic math
 * interfaces for it. Arithmetic, bitwise and comparison operators all work one component at a
 * time, and the public comparison operators return a bool3 mask; the scalar ordering required by
 * IComparable and IComparisonOperators throws instead. Raw memory access through span copy, the
 * span constructor, the indexer and AsSpan treats X, Y and Z as three consecutive ulongs. Parsing
 * and span formatting are handed to StringHelpers. Conversion into the vector is handed to
 * NumberConversion with a policy type, while conversion out of it always reports failure. Dot and
 * Cross wrap modulo 2^64, while Length and Distance compute in double.
 */
using System;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// ReSharper disable CompareOfFloatsByEqualityOperator

namespace Ellatix.Numerics;

public partial struct ulong3 : IEllatixFormattable<ulong3, ulong>
{
    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<ulong> destination)
    {
        // Only the first three slots are written, so a longer span keeps its remaining elements. A
        // shorter span throws ArgumentException before any memory is touched, which matters
        // because the write below does no bounds checking of its own.
        if (destination.Length < ComponentCount)
            throw new ArgumentException($"Length must be at least {ComponentCount}.", nameof(destination));

        // The ulong reference is reinterpreted as a byte reference so the whole struct is stored
        // in one unaligned write of ComponentCount * ComponentSize = 24 bytes. This relies on X, Y
        // and Z sitting back to back in that order, the same layout the indexer and AsSpan depend
        // on.
        Unsafe.WriteUnaligned(ref Unsafe.As<ulong, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<ulong> destination)
    {
        // Same length rule as CopyTo, but a short span is reported by returning false instead of
        // throwing, and nothing is written.
        if (destination.Length < ComponentCount)
            return false;

        // Same 24-byte reinterpreting store as CopyTo.
        Unsafe.WriteUnaligned(ref Unsafe.As<ulong, byte>(ref MemoryMarshal.GetReference(destination)), this);
        return true;
    }

    /// <inheritdoc />
    public readonly override int GetHashCode()
    {
        // HashCode.Combine mixes in a per-process random seed, so the same vector hashes
        // differently between runs and the value must not be persisted. Within one process, equal
        // vectors still hash alike, which matches Equals.
        return HashCode.Combine(X, Y, Z);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(ulong3 other)
    {
        // All three components must match, so (1, 2, 3) and (1, 2, 4) are unequal; the result
        // agrees with == below.
        return X.Equals(other.X)
            && Y.Equals(other.Y)
            && Z.Equals(other.Z);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly override bool Equals([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] object? obj)
    {
        // Null and boxed values of any other type give false without throwing.
        return obj is ulong3 other
            && Equals(other);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(ulong3 a, ulong3 b)
    {
        // Compares the raw fields directly, giving the same result as Equals(ulong3).
        return a.X == b.X && a.Y == b.Y && a.Z == b.Z;
    }

    /// <summary>
    /// Defined as the negation of == so the two operators can never disagree.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(ulong3 a, ulong3 b) => !(a == b);

    /// <inheritdoc />
    public readonly override string ToString()
    {
        // "G" gives each component's plain decimal digits.
        return ToString("G");
    }

    /// <inheritdoc />
    public readonly string ToString(string format)
    {
        // Uses the current culture, so the separator between components can change with the
        // thread's culture.
        return ToString(format, CultureInfo.CurrentCulture);
    }

    /// <inheritdoc />
    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // The separator between components is the culture's number group separator, not a fixed
        // comma; NumberFormatInfo.GetInstance falls back to the current culture when the provider
        // is null.
        var groupSeparator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        // Each component is formatted on its own, and the results are joined with the separator
        // plus a space inside angle brackets. With the invariant culture, new ulong3(1, 2, 30)
        // prints "<1, 2, 30>". The format string applies to every component, so "X" yields "<1, 2,
        // 1E>".
        return $"<{X.ToString(format, formatProvider)}{groupSeparator} {Y.ToString(format, formatProvider)}{groupSeparator} {Z.ToString(format, formatProvider)}>";
    }

    /// <inheritdoc />
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
    {
        // Span formatting goes through the shared StringHelpers routine, keyed by the vector type
        // and its ulong component type; ToString above builds its text separately.
        return StringHelpers.TryFormat<ulong3, ulong>(this, destination, out charsWritten, format, provider);
    }

    /// <inheritdoc />
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
    {
        // Same helper, writing UTF-8 bytes, so bytesWritten counts bytes rather than chars.
        return StringHelpers.TryFormat<ulong3, ulong>(this, destination, out bytesWritten, format, provider);
    }

    /// <inheritdoc />
    public static ulong3 Parse(string s, IFormatProvider? provider)
    {
        // The string overloads reject null with ArgumentNullException; the span overloads never
        // see null.
        ArgumentNullException.ThrowIfNull(s, nameof(s));
        // NumberStyles.Integer is the style used by every overload that does not take one.
        return Parse(s.AsSpan(), NumberStyles.Integer, provider);
    }

    /// <inheritdoc />
    public static ulong3 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
    {
        // The provider, null by default, is passed unchanged down to TryParse.
        return Parse(s, NumberStyles.Integer, provider);
    }

    /// <inheritdoc />
    public static ulong3 Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        // The null check must come before AsSpan, because AsSpan on a null string quietly yields
        // an empty span instead of throwing.
        ArgumentNullException.ThrowIfNull(s, nameof(s));
        return Parse(s.AsSpan(), style, provider);
    }

    /// <inheritdoc />
    public static ulong3 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // Every throwing Parse overload ends here: a failed TryParse becomes a FormatException
        // whose message quotes the input text.
        if (!TryParse(s, style, provider, out ulong3 result))
            throw new FormatException($"'{s}' is not in a valid {nameof(ulong3)} format.");
        // Reached only when TryParse succeeded, so result holds the parsed vector.
        return result;
    }

    /// <inheritdoc />
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? s, IFormatProvider? provider, out ulong3 result)
    {
        // MemoryExtensions.AsSpan turns a null string into an empty span, so a null input reaches
        // the parser as empty text instead of throwing.
        return TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);
    }

    /// <inheritdoc />
    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out ulong3 result)
    {
        // Forwards with NumberStyles.Integer, the same default the Parse overloads use.
        return TryParse(s, NumberStyles.Integer, provider, out result);
    }

    /// <inheritdoc />
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out ulong3 result)
    {
        // Same null-to-empty conversion as the two-argument string overload.
        return TryParse(s.AsSpan(), style, provider, out result);
    }

    /// <inheritdoc />
    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out ulong3 result)
    {
        // Every parse path ends here. The text grammar lives in StringHelpers, which is told ulong
        // is the component type and fills result.
        return StringHelpers.TryParse<ulong3, ulong>(s, style, provider, out result);
    }

    /// <inheritdoc />
    public static int ComponentSize => 8;

    /// <inheritdoc />
    public static int ComponentCount => 3;

    /// <inheritdoc />
    ulong IVector3<ulong3, ulong>.X { readonly get => X; set => X = value; }

    /// <inheritdoc />
    ulong IVector3<ulong3, ulong>.Y { readonly get => Y; set => Y = value; }

    /// <inheritdoc />
    ulong IVector3<ulong3, ulong>.Z { readonly get => Z; set => Z = value; }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ulong3(ulong x, ulong y, ulong z)
    {
        // Plain field assignment with no validation, since any ulong is valid in each component.
        X = x;
        Y = y;
        Z = z;
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ulong3(ulong xyz) : this(xyz, xyz, xyz)
    {
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ulong3(ulong2 xy, ulong z) : this(xy.X, xy.Y, z)
    {
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ulong3(ReadOnlySpan<ulong> span)
    {
        // A longer span is accepted and only its first three values are read. A shorter one throws
        // ArgumentOutOfRangeException, unlike the ArgumentException from CopyTo.
        if (span.Length < ComponentCount)
            throw new ArgumentOutOfRangeException(nameof(span), $"Length must be at least {ComponentCount}.");
        // Reads 24 bytes from the start of the span as one unaligned struct load and assigns the
        // whole of this, mirroring the write in CopyTo.
        this = Unsafe.ReadUnaligned<ulong3>(ref Unsafe.As<ulong, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <summary>
    /// Generic code that only knows IComponentTuple builds a vector through this, with the same
    /// length check as the span constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static ulong3 IComponentTuple<ulong3, ulong>.Create(ReadOnlySpan<ulong> span) => new(span);

    /// <inheritdoc />
    public static ulong3 UnitX => new(1ul, 0ul, 0ul);

    /// <inheritdoc />
    public static ulong3 UnitY => new(0ul, 1ul, 0ul);

    /// <inheritdoc />
    public static ulong3 UnitZ => new(0ul, 0ul, 1ul);

    /// <inheritdoc />
    public ulong this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // Casting to uint turns a negative index into a huge one, so a single comparison
            // rejects both ends: index -1 becomes 4294967295, which is at least 3 and throws.
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));
            // X is the base reference, and Y and Z are reached at offsets 1 and 2. This holds only
            // while the three fields are laid out consecutively.
            ref readonly var self = ref X;
            // Unsafe.AsRef drops readonly only to satisfy the signature of Unsafe.Add; the getter
            // reads through the reference and never writes.
            return Unsafe.Add(ref Unsafe.AsRef(in self), index);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            // This range check must run before the write, because Unsafe.Add does no bounds
            // checking and an index of 3 would write past the struct.
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));
            ref var self = ref X;
            // Writes straight into the field at offset index from X, so this[1] = 7 changes Y.
            Unsafe.Add(ref self, index) = value;
        }
    }

    /// <inheritdoc />
    public readonly void Deconstruct(out ulong x, out ulong y, out ulong z)
    {
        // Enables tuple deconstruction such as var (x, y, z) = v, copying each component out.
        x = X;
        y = Y;
        z = Z;
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<ulong> AsSpan()
    {
        // The span aliases the vector's own storage rather than a copy, so writes through it
        // change X, Y and Z. Ref-safety rules keep the span from outliving the variable it was
        // taken from.
        return MemoryMarshal.CreateSpan(ref Unsafe.As<ulong3, ulong>(ref this), ComponentCount);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<ulong> AsReadOnlySpan()
    {
        // Inside a readonly method this is a readonly reference, so Unsafe.AsRef is needed before
        // Unsafe.As. The result is a ReadOnlySpan, so no writes are possible through it.
        return MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<ulong3, ulong>(ref Unsafe.AsRef(in this)), ComponentCount);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly double Length()
    {
        // unchecked has no effect here, because all the arithmetic below is in double.
        unchecked
        {
            // Each component is widened to double before squaring, so nothing overflows as ulong,
            // but values above 2^53 lose their low bits. For example, (3, 4, 0) gives sqrt(9 + 16
            // + 0) = 5.
            return (double)double.Sqrt((double)X * (double)X + (double)Y * (double)Y + (double)Z * (double)Z);
        }
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ulong LengthSquared()
    {
        // Unlike Length, this stays in ulong through Dot, so the sum of squares wraps modulo 2^64:
        // X = 2^32 alone squares to 2^64, which wraps to 0.
        return Dot(this, this);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double Distance(ulong3 a, ulong3 b)
    {
        // Subtracting as double keeps the sign: a.X = 1 and b.X = 4 give dx = -3 rather than a
        // wrapped ulong, so the argument order does not change the result.
        var dx = (double)a.X - (double)b.X;
        var dy = (double)a.Y - (double)b.Y;
        var dz = (double)a.Z - (double)b.Z;
        // For a = (1, 0, 0) and b = (4, 4, 0), dx = -3, dy = -4 and dz = 0, so the distance is
        // sqrt(25) = 5.
        return (double)double.Sqrt(dx * dx + dy * dy + dz * dz);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong DistanceSquared(ulong3 a, ulong3 b)
    {
        // These ulong subtractions have no unchecked block, so they follow the project's overflow
        // setting. In the default unchecked context, 1 - 4 wraps to 2^64 - 3.
        var dx = a.X - b.X;
        var dy = a.Y - b.Y;
        var dz = a.Z - b.Z;
        // Squaring a wrapped difference gives back the true square modulo 2^64: (2^64 - 3)^2 wraps
        // to 9. The result therefore matches the real squared distance whenever that fits in a
        // ulong, whatever the argument order. In a checked context, the subtraction, products or
        // sum throw OverflowException instead.
        return dx * dx + dy * dy + dz * dz;
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong Dot(ulong3 a, ulong3 b)
    {
        // unchecked makes the products and sum wrap modulo 2^64 whatever the project's overflow
        // setting.
        unchecked
        {
            // For example, (1, 2, 3) dotted with (4, 5, 6) gives 4 + 10 + 18 = 32.
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 Cross(ulong3 a, ulong3 b)
    {
        // Each difference below can go under zero, and unchecked makes it wrap instead of
        // throwing.
        unchecked
        {
            // Cross((1, 0, 0), (0, 1, 0)) gives (0, 0, 1). Swapping the arguments gives a Z of 0 -
            // 1, which wraps to 2^64 - 1, so a negative true result appears as a huge component.
            return new ulong3(
                a.Y * b.Z - a.Z * b.Y,
                a.Z * b.X - a.X * b.Z,
                a.X * b.Y - a.Y * b.X);
        }
    }

    /// <summary>
    /// Through IBinaryNumber the answer is a single bool, true only when all three components are
    /// powers of two. ulong.IsPow2(0) is false, so any zero component makes the result false. The
    /// public IsPow2 returns a per-component bool3 instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<ulong3>.IsPow2(ulong3 value) => ulong.IsPow2(value.X) && ulong.IsPow2(value.Y) && ulong.IsPow2(value.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 Log2(ulong3 value) => new(ulong.Log2(value.X), ulong.Log2(value.Y), ulong.Log2(value.Z));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 operator &(ulong3 a, ulong3 b) => new(a.X & b.X, a.Y & b.Y, a.Z & b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 operator |(ulong3 a, ulong3 b) => new(a.X | b.X, a.Y | b.Y, a.Z | b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 operator ^(ulong3 a, ulong3 b) => new(a.X ^ b.X, a.Y ^ b.Y, a.Z ^ b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 operator ~(ulong3 value) => new(~value.X, ~value.Y, ~value.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsPow2(ulong3 value) => new(ulong.IsPow2(value.X), ulong.IsPow2(value.Y), ulong.IsPow2(value.Z));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 PopCount(ulong3 value) => new(ulong.PopCount(value.X), ulong.PopCount(value.Y), ulong.PopCount(value.Z));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 LeadingZeroCount(ulong3 value) => new(ulong.LeadingZeroCount(value.X), ulong.LeadingZeroCount(value.Y), ulong.LeadingZeroCount(value.Z));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 TrailingZeroCount(ulong3 value) => new(ulong.TrailingZeroCount(value.X), ulong.TrailingZeroCount(value.Y), ulong.TrailingZeroCount(value.Z));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 RotateLeft(ulong3 value, int rotateAmount) => new(ulong.RotateLeft(value.X, rotateAmount), ulong.RotateLeft(value.Y, rotateAmount), ulong.RotateLeft(value.Z, rotateAmount));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 RotateRight(ulong3 value, int rotateAmount) => new(ulong.RotateRight(value.X, rotateAmount), ulong.RotateRight(value.Y, rotateAmount), ulong.RotateRight(value.Z, rotateAmount));

    /// <inheritdoc />
    public static ulong3 Zero => new(0ul);

    /// <inheritdoc />
    public static ulong3 One => new(1ul);

    /// <inheritdoc />
    static ulong3 IAdditiveIdentity<ulong3, ulong3>.AdditiveIdentity => Zero;

    /// <inheritdoc />
    static ulong3 IMultiplicativeIdentity<ulong3, ulong3>.MultiplicativeIdentity => One;

    /// <inheritdoc />
    static int INumberBase<ulong3>.Radix => 2;

    /// <inheritdoc />
    static ulong3 INumberBase<ulong3>.Abs(ulong3 value) => value;

    /// <inheritdoc />
    static bool INumberBase<ulong3>.IsCanonical(ulong3 value) => true;

    /// <inheritdoc />
    static bool INumberBase<ulong3>.IsComplexNumber(ulong3 value) => false;

    /// <inheritdoc />
    static bool INumberBase<ulong3>.IsImaginaryNumber(ulong3 value) => false;

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<ulong3>.IsEvenInteger(ulong3 value) => ((value.X & 1) == 0) && ((value.Y & 1) == 0) && ((value.Z & 1) == 0);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<ulong3>.IsOddInteger(ulong3 value) => ((value.X & 1) == 1) && ((value.Y & 1) == 1) && ((value.Z & 1) == 1);

    /// <inheritdoc />
    static bool INumberBase<ulong3>.IsNegative(ulong3 value) => false;

    /// <inheritdoc />
    static bool INumberBase<ulong3>.IsPositive(ulong3 value) => true;

    /// <inheritdoc />
    static bool INumberBase<ulong3>.IsFinite(ulong3 value) => true;

    /// <inheritdoc />
    static bool INumberBase<ulong3>.IsInfinity(ulong3 value) => false;

    /// <inheritdoc />
    static bool INumberBase<ulong3>.IsNegativeInfinity(ulong3 value) => false;

    /// <inheritdoc />
    static bool INumberBase<ulong3>.IsPositiveInfinity(ulong3 value) => false;

    /// <inheritdoc />
    static bool INumberBase<ulong3>.IsInteger(ulong3 value) => true;

    /// <inheritdoc />
    static bool INumberBase<ulong3>.IsRealNumber(ulong3 value) => true;

    /// <inheritdoc />
    static bool INumberBase<ulong3>.IsNaN(ulong3 value) => false;

    /// <inheritdoc />
    static bool INumberBase<ulong3>.IsNormal(ulong3 value) => value.X != 0 && value.Y != 0 && value.Z != 0;

    /// <inheritdoc />
    static bool INumberBase<ulong3>.IsSubnormal(ulong3 value) => false;

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 MaxMagnitude(ulong3 a, ulong3 b) => Max(a, b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 MaxMagnitudeNumber(ulong3 a, ulong3 b) => Max(a, b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 MinMagnitude(ulong3 a, ulong3 b) => Min(a, b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 MinMagnitudeNumber(ulong3 a, ulong3 b) => Min(a, b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 Negate(ulong3 value) => -value;

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 operator +(ulong3 a, ulong3 b) => new(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 operator -(ulong3 a, ulong3 b) => new(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 operator *(ulong3 a, ulong3 b) => new(a.X * b.X, a.Y * b.Y, a.Z * b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 operator /(ulong3 a, ulong3 b) => new(a.X / b.X, a.Y / b.Y, a.Z / b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 operator -(ulong3 a) => new(0ul - a.X, 0ul - a.Y, 0ul - a.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 operator +(ulong3 a) => a;

    /// <inheritdoc />
    static bool INumberBase<ulong3>.TryConvertFromChecked<TOther>(TOther value, out ulong3 result)
    {
        // Conversion into the vector is done by NumberConversion. The Checked type argument
        // selects the overflow policy, and ulong is passed as the component type.
        return NumberConversion.TryConvertFrom<ulong3, ulong, TOther, NumberConversion.Checked>(value, out result);
    }

    /// <inheritdoc />
    static bool INumberBase<ulong3>.TryConvertToChecked<TOther>(ulong3 value, [System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result)
    {
        // Conversion out of the vector is not offered: result is cleared to default and false is
        // returned for every TOther. Generic Create methods must then rely on the other type's
        // TryConvertFrom side.
        result = default;
        return false;
    }

    /// <inheritdoc />
    static bool INumberBase<ulong3>.TryConvertFromSaturating<TOther>(TOther value, out ulong3 result)
    {
        // Same helper as the checked version, with the Saturating policy type.
        return NumberConversion.TryConvertFrom<ulong3, ulong, TOther, NumberConversion.Saturating>(value, out result);
    }

    /// <inheritdoc />
    static bool INumberBase<ulong3>.TryConvertToSaturating<TOther>(ulong3 value, [System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result)
    {
        // As with the checked variant, this always clears result and returns false.
        result = default;
        return false;
    }

    /// <inheritdoc />
    static bool INumberBase<ulong3>.TryConvertFromTruncating<TOther>(TOther value, out ulong3 result)
    {
        // Same helper, with the Truncating policy type.
        return NumberConversion.TryConvertFrom<ulong3, ulong, TOther, NumberConversion.Truncating>(value, out result);
    }

    /// <inheritdoc />
    static bool INumberBase<ulong3>.TryConvertToTruncating<TOther>(ulong3 value, [System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result)
    {
        // Always false with a default result, like the other two conversion-out methods.
        result = default;
        return false;
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 Multiply(ulong a, ulong3 b) => a * b;

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 operator *(ulong3 a, ulong b) => new(a.X * b, a.Y * b, a.Z * b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 operator /(ulong3 a, ulong b) => new(a.X / b, a.Y / b, a.Z / b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 operator *(ulong a, ulong3 b) => new(a * b.X, a * b.Y, a * b.Z);


    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 Clamp(ulong3 value, ulong3 min, ulong3 max)
    {
        // Max is applied first and Min second, so where min exceeds max in a component, max wins.
        // With value 5, min 7 and max 3, Max(5, 7) = 7 and then Min(7, 3) = 3. min is not required
        // to be at most max.
        return Min(Max(value, min), max);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 Max(ulong3 a, ulong3 b)
    {
        // Each component is chosen independently, so the result can equal neither input: Max((1,
        // 9, 0), (5, 2, 0)) = (5, 9, 0).
        return new ulong3(
            ulong.Max(a.X, b.X),
            ulong.Max(a.Y, b.Y),
            ulong.Max(a.Z, b.Z));
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 Min(ulong3 a, ulong3 b)
    {
        // Chosen per component like Max: Min((1, 9, 0), (5, 2, 0)) = (1, 2, 0).
        return new ulong3(
            ulong.Min(a.X, b.X),
            ulong.Min(a.Y, b.Y),
            ulong.Min(a.Z, b.Z));
    }

    /// <summary>
    /// ulong has no NaN, so MaxNumber reduces to the plain component-wise Max.
    /// </summary>
    static ulong3 INumber<ulong3>.MaxNumber(ulong3 a, ulong3 b) => Max(a, b);

    /// <summary>
    /// For the same reason, MinNumber is the plain component-wise Min.
    /// </summary>
    static ulong3 INumber<ulong3>.MinNumber(ulong3 a, ulong3 b) => Min(a, b);

    /// <summary>
    /// Unsigned values carry no sign to copy, so value is returned unchanged and sign is ignored.
    /// </summary>
    static ulong3 INumber<ulong3>.CopySign(ulong3 value, ulong3 sign) => value;

    /// <summary>
    /// There is no separate native path; this behaves like Clamp, including how it handles min
    /// greater than max.
    /// </summary>
    static ulong3 INumber<ulong3>.ClampNative(ulong3 value, ulong3 min, ulong3 max) => Clamp(value, min, max);

    /// <summary>
    /// Same component-wise Max; no platform-specific variant exists for ulong.
    /// </summary>
    static ulong3 INumber<ulong3>.MaxNative(ulong3 a, ulong3 b) => Max(a, b);

    /// <summary>
    /// Same component-wise Min.
    /// </summary>
    static ulong3 INumber<ulong3>.MinNative(ulong3 a, ulong3 b) => Min(a, b);

    /// <summary>
    /// Sign would have to fold three components into one int, so it throws NotSupportedException
    /// and generic INumber code calling Sign fails at run time.
    /// </summary>
    static int INumber<ulong3>.Sign(ulong3 value) => throw new NotSupportedException($"{nameof(ulong3)} has no scalar sign.");

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong3 operator %(ulong3 a, ulong3 b) => new(a.X % b.X, a.Y % b.Y, a.Z % b.Z);

    /// <inheritdoc />
    int IComparable.CompareTo(object? obj) => throw new NotSupportedException($"{nameof(ulong3)} has no total order.");

    /// <inheritdoc />
    int IComparable<ulong3>.CompareTo(ulong3 other) => throw new NotSupportedException($"{nameof(ulong3)} has no total order.");

    /// <inheritdoc />
    static bool IComparisonOperators<ulong3, ulong3, bool>.operator <(ulong3 a, ulong3 b) => throw new NotSupportedException($"{nameof(ulong3)} has no total order.");

    /// <inheritdoc />
    static bool IComparisonOperators<ulong3, ulong3, bool>.operator <=(ulong3 a, ulong3 b) => throw new NotSupportedException($"{nameof(ulong3)} has no total order.");

    /// <inheritdoc />
    static bool IComparisonOperators<ulong3, ulong3, bool>.operator >(ulong3 a, ulong3 b) => throw new NotSupportedException($"{nameof(ulong3)} has no total order.");

    /// <inheritdoc />
    static bool IComparisonOperators<ulong3, ulong3, bool>.operator >=(ulong3 a, ulong3 b) => throw new NotSupportedException($"{nameof(ulong3)} has no total order.");

    /// <summary>
    /// The public comparison operators return a per-component bool3 mask, while the interface
    /// versions above throw. Which one runs depends on whether the call is made on ulong3 directly
    /// or through a generic IComparisonOperators constraint. For example, (5, 1, 0) &lt; (3, 4, 0)
    /// gives (false, true, false).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator <(ulong3 a, ulong3 b) => new(a.X < b.X, a.Y < b.Y, a.Z < b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator <=(ulong3 a, ulong3 b) => new(a.X <= b.X, a.Y <= b.Y, a.Z <= b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator >(ulong3 a, ulong3 b) => new(a.X > b.X, a.Y > b.Y, a.Z > b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator >=(ulong3 a, ulong3 b) => new(a.X >= b.X, a.Y >= b.Y, a.Z >= b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsZero(ulong3 value) => new(value.X == 0, value.Y == 0, value.Z == 0);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<ulong3>.IsZero(ulong3 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static ulong3 operator ++(ulong3 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static ulong3 operator --(ulong3 value) => value - One;

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsEvenInteger(ulong3 value) => new(ulong.IsEvenInteger(value.X), ulong.IsEvenInteger(value.Y), ulong.IsEvenInteger(value.Z));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsOddInteger(ulong3 value) => new(ulong.IsOddInteger(value.X), ulong.IsOddInteger(value.Y), ulong.IsOddInteger(value.Z));

    /// <inheritdoc cref="ulong3.XY" />
    [System.Xml.Serialization.XmlIgnore]
    public ulong2 XY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Y); set { X = value.X; Y = value.Y; } }

    /// <inheritdoc cref="ulong3(Ellatix.Numerics.ulong2,ulong)" />
    [System.Xml.Serialization.XmlIgnore]
    public ulong2 XZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z); set { X = value.X; Z = value.Y; } }

    /// <inheritdoc cref="ulong3.XY" />
    [System.Xml.Serialization.XmlIgnore]
    public ulong2 YX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X); set { Y = value.X; X = value.Y; } }

    /// <inheritdoc cref="ulong3(Ellatix.Numerics.ulong2,ulong)" />
    [System.Xml.Serialization.XmlIgnore]
    public ulong2 YZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z); set { Y = value.X; Z = value.Y; } }

    /// <inheritdoc cref="ulong3.XY" />
    [System.Xml.Serialization.XmlIgnore]
    public ulong2 ZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X); set { Z = value.X; X = value.Y; } }

    /// <inheritdoc cref="ulong3(Ellatix.Numerics.ulong2,ulong)" />
    [System.Xml.Serialization.XmlIgnore]
    public ulong2 ZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y); set { Z = value.X; Y = value.Y; } }

    /// <inheritdoc cref="ulong3.XYZ" />
    [System.Xml.Serialization.XmlIgnore]
    public ulong3 XYZ { readonly get => this; set => this = value; }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public ulong3 XZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, Y); set { X = value.X; Z = value.Y; Y = value.Z; } }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public ulong3 YXZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, Z); set { Y = value.X; X = value.Y; Z = value.Z; } }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public ulong3 YZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, X); set { Y = value.X; Z = value.Y; X = value.Z; } }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public ulong3 ZXY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, Y); set { Z = value.X; X = value.Y; Y = value.Z; } }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public ulong3 ZYX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, X); set { Z = value.X; Y = value.Y; X = value.Z; } }

    /// <inheritdoc cref="ulong3.X" />
    [System.Xml.Serialization.XmlIgnore]
    public ulong R { readonly get => X; set => X = value; }

    /// <inheritdoc cref="ulong3.Y" />
    [System.Xml.Serialization.XmlIgnore]
    public ulong G { readonly get => Y; set => Y = value; }

    /// <inheritdoc cref="ulong3.Z" />
    [System.Xml.Serialization.XmlIgnore]
    public ulong B { readonly get => Z; set => Z = value; }

    /// <inheritdoc cref="ulong3.XY" />
    [System.Xml.Serialization.XmlIgnore]
    public ulong2 RG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, G); set { R = value.R; G = value.G; } }

    /// <inheritdoc cref="ulong3(Ellatix.Numerics.ulong2,ulong)" />
    [System.Xml.Serialization.XmlIgnore]
    public ulong2 RB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, B); set { R = value.R; B = value.G; } }

    /// <inheritdoc cref="ulong3.XY" />
    [System.Xml.Serialization.XmlIgnore]
    public ulong2 GR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, R); set { G = value.R; R = value.G; } }

    /// <inheritdoc cref="ulong3(Ellatix.Numerics.ulong2,ulong)" />
    [System.Xml.Serialization.XmlIgnore]
    public ulong2 GB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, B); set { G = value.R; B = value.G; } }

    /// <inheritdoc cref="ulong3.XY" />
    [System.Xml.Serialization.XmlIgnore]
    public ulong2 BR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, R); set { B = value.R; R = value.G; } }

    /// <inheritdoc cref="ulong3(Ellatix.Numerics.ulong2,ulong)" />
    [System.Xml.Serialization.XmlIgnore]
    public ulong2 BG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, G); set { B = value.R; G = value.G; } }

    /// <inheritdoc cref="ulong3.XYZ" />
    [System.Xml.Serialization.XmlIgnore]
    public ulong3 RGB { readonly get => this; set => this = value; }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public ulong3 RBG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, Y); set { R = value.R; B = value.G; G = value.B; } }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public ulong3 GRB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, Z); set { G = value.R; R = value.G; B = value.B; } }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public ulong3 GBR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, X); set { G = value.R; B = value.G; R = value.B; } }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public ulong3 BRG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, Y); set { B = value.R; R = value.G; G = value.B; } }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public ulong3 BGR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, X); set { B = value.R; G = value.G; R = value.B; } }
}
