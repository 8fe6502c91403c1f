/*
 * Models a vector of three unsigned 32-bit integers and gives it the .NET generic-math number
 * interfaces, mostly by applying the scalar uint operation to X, Y and Z in turn. Span views,
 * copies, the span constructor and the indexer treat the struct as three uints laid out back to
 * back, so they depend on the field order declared with the fields. Formatting and parsing go
 * through StringHelpers, with every string overload funnelling into a span overload. Arithmetic
 * wraps in unsigned space, comparisons return a bool3 mask, and interface members that need one
 * scalar answer either combine the components with "all" or throw NotSupportedException.
 */
using System;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// ReSharper disable CompareOfFloatsByEqualityOperator

namespace Ellatix.Numerics;

public partial struct uint3 : IEllatixFormattable<uint3, uint>
{
    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<uint> destination)
    {
        // WriteUnaligned below does no bounds check of its own, so this length test is what keeps
        // the 12-byte write inside destination; a span of 2 throws here.
        if (destination.Length < ComponentCount)
            throw new ArgumentException($"Length must be at least {ComponentCount}.", nameof(destination));

        // Writes the whole struct as raw bytes over the first three elements, so destination[0..2]
        // receive X, Y, Z in field order; elements past index 2 are left untouched, and no
        // alignment is required.
        Unsafe.WriteUnaligned(ref Unsafe.As<uint, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<uint> destination)
    {
        // Same length rule as CopyTo, but a short span returns false and writes nothing instead of
        // throwing.
        if (destination.Length < ComponentCount)
            return false;

        // Writes the same raw 12-byte copy as CopyTo does once the length test has passed.
        Unsafe.WriteUnaligned(ref Unsafe.As<uint, byte>(ref MemoryMarshal.GetReference(destination)), this);
        return true;
    }

    /// <inheritdoc />
    public readonly override int GetHashCode()
    {
        // Mixes the three components through HashCode, whose seed varies per process, so hash
        // values must not be stored or compared across runs; equal vectors still hash equally
        // within one process.
        return HashCode.Combine(X, Y, Z);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(uint3 other)
    {
        // Vectors are equal only when all three components match; there is no tolerance because
        // the components are integers.
        return X.Equals(other.X)
            && Y.Equals(other.Y)
            && Z.Equals(other.Z);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly override bool Equals([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] object? obj)
    {
        // Boxed values of any other type, including a boxed uint or a null, compare unequal rather
        // than throwing.
        return obj is uint3 other
            && Equals(other);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(uint3 a, uint3 b)
    {
        // Compares component by component and agrees with Equals, so == and Equals never disagree
        // for the same pair.
        return a.X == b.X && a.Y == b.Y && a.Z == b.Z;
    }

    /// <summary>
    /// Defined as the negation of ==, so the two operators always give opposite results.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(uint3 a, uint3 b) => !(a == b);

    /// <inheritdoc />
    public readonly override string ToString()
    {
        // Uses the general "G" format and, through the next overload, the current culture.
        return ToString("G");
    }

    /// <inheritdoc />
    public readonly string ToString(string format)
    {
        // Picks up the thread's current culture, so output can differ between machines with
        // different regional settings.
        return ToString(format, CultureInfo.CurrentCulture);
    }

    /// <inheritdoc />
    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // The culture's number group separator is borrowed as the text between components;
        // NumberFormatInfo.GetInstance falls back to the current culture when formatProvider is
        // null.
        var groupSeparator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        // Each component is formatted with the same format and provider; with the invariant
        // culture and (1, 2, 3) this yields "<1, 2, 3>".
        return $"<{X.ToString(format, formatProvider)}{groupSeparator} {Y.ToString(format, formatProvider)}{groupSeparator} {Z.ToString(format, formatProvider)}>";
    }

    /// <inheritdoc />
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
    {
        // Character formatting is handed to StringHelpers with uint as the component type;
        // charsWritten and the return value come from that helper.
        return StringHelpers.TryFormat<uint3, uint>(this, destination, out charsWritten, format, provider);
    }

    /// <inheritdoc />
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
    {
        // UTF-8 counterpart of the char overload, routed to the same helper with a byte
        // destination.
        return StringHelpers.TryFormat<uint3, uint>(this, destination, out bytesWritten, format, provider);
    }

    /// <inheritdoc />
    public static uint3 Parse(string s, IFormatProvider? provider)
    {
        // A null string throws ArgumentNullException here, whereas the TryParse string overloads
        // accept null.
        ArgumentNullException.ThrowIfNull(s, nameof(s));
        return Parse(s.AsSpan(), NumberStyles.Integer, provider);
    }

    /// <inheritdoc />
    public static uint3 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
    {
        // Defaults to NumberStyles.Integer, the same style the string overload uses.
        return Parse(s, NumberStyles.Integer, provider);
    }

    /// <inheritdoc />
    public static uint3 Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s, nameof(s));
        return Parse(s.AsSpan(), style, provider);
    }

    /// <inheritdoc />
    public static uint3 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // All parsing funnels into TryParse; on failure the exception message quotes the input
        // text so the bad value is visible.
        if (!TryParse(s, style, provider, out uint3 result))
            throw new FormatException($"'{s}' is not in a valid {nameof(uint3)} format.");
        return result;
    }

    /// <inheritdoc />
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? s, IFormatProvider? provider, out uint3 result)
    {
        // A null string becomes an empty span through AsSpan, so the result for null is whatever
        // the span parser returns for empty input.
        return TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);
    }

    /// <inheritdoc />
    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out uint3 result)
    {
        return TryParse(s, NumberStyles.Integer, provider, out result);
    }

    /// <inheritdoc />
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out uint3 result)
    {
        return TryParse(s.AsSpan(), style, provider, out result);
    }

    /// <inheritdoc />
    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out uint3 result)
    {
        // Every parse overload ends here; the component syntax and the handling of style and
        // provider are decided by StringHelpers.TryParse.
        return StringHelpers.TryParse<uint3, uint>(s, style, provider, out result);
    }

    /// <inheritdoc />
    public static int ComponentSize => 4;

    /// <inheritdoc />
    public static int ComponentCount => 3;

    /// <inheritdoc />
    uint IVector3<uint3, uint>.X { readonly get => X; set => X = value; }

    /// <inheritdoc />
    uint IVector3<uint3, uint>.Y { readonly get => Y; set => Y = value; }

    /// <inheritdoc />
    uint IVector3<uint3, uint>.Z { readonly get => Z; set => Z = value; }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public uint3(uint x, uint y, uint z)
    {
        // Each component is set straight from its argument, with no conversion or range check.
        X = x;
        Y = y;
        Z = z;
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public uint3(uint xyz) : this(xyz, xyz, xyz)
    {
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public uint3(uint2 xy, uint z) : this(xy.X, xy.Y, z)
    {
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public uint3(ReadOnlySpan<uint> span)
    {
        // Only the first three elements are read, so longer spans are accepted; shorter ones throw
        // ArgumentOutOfRangeException, not the ArgumentException used by CopyTo.
        if (span.Length < ComponentCount)
            throw new ArgumentOutOfRangeException(nameof(span), $"Length must be at least {ComponentCount}.");
        // Reinterprets the first 12 bytes of the span as a whole uint3, so span[0], span[1],
        // span[2] become X, Y, Z by layout.
        this = Unsafe.ReadUnaligned<uint3>(ref Unsafe.As<uint, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <summary>
    /// Lets generic code that only knows IComponentTuple build a uint3 from a span, using the same
    /// length check and layout read as the public constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static uint3 IComponentTuple<uint3, uint>.Create(ReadOnlySpan<uint> span) => new(span);

    /// <inheritdoc />
    public static uint3 UnitX => new(1, 0, 0);

    /// <inheritdoc />
    public static uint3 UnitY => new(0, 1, 0);

    /// <inheritdoc />
    public static uint3 UnitZ => new(0, 0, 1);

    /// <inheritdoc />
    public uint this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // Casting to uint turns a negative index into a large value, so one comparison rejects
            // both sides; index -1 becomes 4294967295, which is not below 3.
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));
            // Takes a reference to X as the base address; the other components are reached by
            // offset from it.
            ref readonly var self = ref X;
            // AsRef strips readonly only so that Unsafe.Add will accept the reference; the getter
            // reads and never writes. Index 2 lands on Z because of the field order.
            return Unsafe.Add(ref Unsafe.AsRef(in self), index);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            // Same single-comparison range check as the getter, done before any write.
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));
            ref var self = ref X;
            // Writes through an offset from X; index 1 stores into Y.
            Unsafe.Add(ref self, index) = value;
        }
    }

    /// <inheritdoc />
    public readonly void Deconstruct(out uint x, out uint y, out uint z)
    {
        x = X;
        y = Y;
        z = Z;
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<uint> AsSpan()
    {
        // The span aliases this variable's own fields, so writing to it changes X, Y and Z
        // directly; it is only valid while that variable lives.
        return MemoryMarshal.CreateSpan(ref Unsafe.As<uint3, uint>(ref this), ComponentCount);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<uint> AsReadOnlySpan()
    {
        // Same aliasing view as AsSpan, but read-only; AsRef is needed only to satisfy Unsafe.As,
        // which takes a mutable reference.
        return MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<uint3, uint>(ref Unsafe.AsRef(in this)), ComponentCount);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float Length()
    {
        unchecked
        {
            // Squares and sums in float rather than uint, so this cannot wrap the way
            // LengthSquared can; (1, 2, 2) gives 3. Very large components lose precision to float
            // rounding.
            return (float)float.Sqrt((float)X * (float)X + (float)Y * (float)Y + (float)Z * (float)Z);
        }
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly uint LengthSquared()
    {
        // Reuses Dot, so the sum of squares wraps modulo 2^32 once it exceeds uint.MaxValue,
        // unlike Length, which works in float.
        return Dot(this, this);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Distance(uint3 a, uint3 b)
    {
        // Differences are taken in float, so a smaller minus a larger component gives a true
        // negative value instead of wrapping.
        var dx = (float)a.X - (float)b.X;
        var dy = (float)a.Y - (float)b.Y;
        var dz = (float)a.Z - (float)b.Z;
        return (float)float.Sqrt(dx * dx + dy * dy + dz * dz);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint DistanceSquared(uint3 a, uint3 b)
    {
        // Unsigned subtraction can wrap: with a.X = 2 and b.X = 5, dx is 4294967293. Under
        // unchecked arithmetic that value squares to 9 modulo 2^32, the same as (-3)², so the sum
        // is still right as long as it fits in a uint.
        var dx = a.X - b.X;
        var dy = a.Y - b.Y;
        var dz = a.Z - b.Z;
        return dx * dx + dy * dy + dz * dz;
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint Dot(uint3 a, uint3 b)
    {
        unchecked
        {
            // Any product or sum above uint.MaxValue wraps silently because of the unchecked
            // block; (1, 2, 3)·(4, 5, 6) gives 32.
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 Cross(uint3 a, uint3 b)
    {
        unchecked
        {
            // Uses the usual cross-product formula with wrapping subtraction: (1,0,0)×(0,1,0)
            // gives (0,0,1), while (0,1,0)×(1,0,0) gives (0,0,4294967295), the unsigned image of
            // -1.
            return new uint3(
                a.Y * b.Z - a.Z * b.Y,
                a.Z * b.X - a.X * b.Z,
                a.X * b.Y - a.Y * b.X);
        }
    }

    /// <summary>
    /// The interface form returns a single bool that is true only when all three components are
    /// powers of two; the public IsPow2 returns a per-component bool3. Zero is not a power of two,
    /// so any zero component makes this false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<uint3>.IsPow2(uint3 value) => uint.IsPow2(value.X) && uint.IsPow2(value.Y) && uint.IsPow2(value.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 Log2(uint3 value) => new(uint.Log2(value.X), uint.Log2(value.Y), uint.Log2(value.Z));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 operator &(uint3 a, uint3 b) => new(a.X & b.X, a.Y & b.Y, a.Z & b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 operator |(uint3 a, uint3 b) => new(a.X | b.X, a.Y | b.Y, a.Z | b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 operator ^(uint3 a, uint3 b) => new(a.X ^ b.X, a.Y ^ b.Y, a.Z ^ b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 operator ~(uint3 value) => new(~value.X, ~value.Y, ~value.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsPow2(uint3 value) => new(uint.IsPow2(value.X), uint.IsPow2(value.Y), uint.IsPow2(value.Z));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 PopCount(uint3 value) => new(uint.PopCount(value.X), uint.PopCount(value.Y), uint.PopCount(value.Z));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 LeadingZeroCount(uint3 value) => new(uint.LeadingZeroCount(value.X), uint.LeadingZeroCount(value.Y), uint.LeadingZeroCount(value.Z));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 TrailingZeroCount(uint3 value) => new(uint.TrailingZeroCount(value.X), uint.TrailingZeroCount(value.Y), uint.TrailingZeroCount(value.Z));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 RotateLeft(uint3 value, int rotateAmount) => new(uint.RotateLeft(value.X, rotateAmount), uint.RotateLeft(value.Y, rotateAmount), uint.RotateLeft(value.Z, rotateAmount));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 RotateRight(uint3 value, int rotateAmount) => new(uint.RotateRight(value.X, rotateAmount), uint.RotateRight(value.Y, rotateAmount), uint.RotateRight(value.Z, rotateAmount));

    /// <inheritdoc />
    public static uint3 Zero => new(0);

    /// <inheritdoc />
    public static uint3 One => new(1);

    /// <inheritdoc />
    static uint3 IAdditiveIdentity<uint3, uint3>.AdditiveIdentity => Zero;

    /// <inheritdoc />
    static uint3 IMultiplicativeIdentity<uint3, uint3>.MultiplicativeIdentity => One;

    /// <inheritdoc />
    static int INumberBase<uint3>.Radix => 2;

    /// <inheritdoc />
    static uint3 INumberBase<uint3>.Abs(uint3 value) => value;

    /// <inheritdoc />
    static bool INumberBase<uint3>.IsCanonical(uint3 value) => true;

    /// <inheritdoc />
    static bool INumberBase<uint3>.IsComplexNumber(uint3 value) => false;

    /// <inheritdoc />
    static bool INumberBase<uint3>.IsImaginaryNumber(uint3 value) => false;

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<uint3>.IsEvenInteger(uint3 value) => ((value.X & 1) == 0) && ((value.Y & 1) == 0) && ((value.Z & 1) == 0);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<uint3>.IsOddInteger(uint3 value) => ((value.X & 1) == 1) && ((value.Y & 1) == 1) && ((value.Z & 1) == 1);

    /// <inheritdoc />
    static bool INumberBase<uint3>.IsNegative(uint3 value) => false;

    /// <inheritdoc />
    static bool INumberBase<uint3>.IsPositive(uint3 value) => true;

    /// <inheritdoc />
    static bool INumberBase<uint3>.IsFinite(uint3 value) => true;

    /// <inheritdoc />
    static bool INumberBase<uint3>.IsInfinity(uint3 value) => false;

    /// <inheritdoc />
    static bool INumberBase<uint3>.IsNegativeInfinity(uint3 value) => false;

    /// <inheritdoc />
    static bool INumberBase<uint3>.IsPositiveInfinity(uint3 value) => false;

    /// <inheritdoc />
    static bool INumberBase<uint3>.IsInteger(uint3 value) => true;

    /// <inheritdoc />
    static bool INumberBase<uint3>.IsRealNumber(uint3 value) => true;

    /// <inheritdoc />
    static bool INumberBase<uint3>.IsNaN(uint3 value) => false;

    /// <inheritdoc />
    static bool INumberBase<uint3>.IsNormal(uint3 value) => value.X != 0 && value.Y != 0 && value.Z != 0;

    /// <inheritdoc />
    static bool INumberBase<uint3>.IsSubnormal(uint3 value) => false;

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 MaxMagnitude(uint3 a, uint3 b) => Max(a, b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 MaxMagnitudeNumber(uint3 a, uint3 b) => Max(a, b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 MinMagnitude(uint3 a, uint3 b) => Min(a, b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 MinMagnitudeNumber(uint3 a, uint3 b) => Min(a, b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 Negate(uint3 value) => -value;

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 operator +(uint3 a, uint3 b) => new(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 operator -(uint3 a, uint3 b) => new(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 operator *(uint3 a, uint3 b) => new(a.X * b.X, a.Y * b.Y, a.Z * b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 operator /(uint3 a, uint3 b) => new(a.X / b.X, a.Y / b.Y, a.Z / b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 operator -(uint3 a) => new(0 - a.X, 0 - a.Y, 0 - a.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 operator +(uint3 a) => a;

    /// <inheritdoc />
    static bool INumberBase<uint3>.TryConvertFromChecked<TOther>(TOther value, out uint3 result)
    {
        // Conversion into uint3 from another numeric type goes through NumberConversion, with the
        // Checked policy type choosing overflow behaviour; the Saturating and Truncating versions
        // below differ only in that policy argument.
        return NumberConversion.TryConvertFrom<uint3, uint, TOther, NumberConversion.Checked>(value, out result);
    }

    /// <inheritdoc />
    static bool INumberBase<uint3>.TryConvertToChecked<TOther>(uint3 value, [System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result)
    {
        // Conversion out of uint3 to another type is never done here: result is default and the
        // method reports failure.
        result = default;
        return false;
    }

    /// <inheritdoc />
    static bool INumberBase<uint3>.TryConvertFromSaturating<TOther>(TOther value, out uint3 result)
    {
        // Same path as the checked conversion, but with the Saturating policy passed to
        // NumberConversion.
        return NumberConversion.TryConvertFrom<uint3, uint, TOther, NumberConversion.Saturating>(value, out result);
    }

    /// <inheritdoc />
    static bool INumberBase<uint3>.TryConvertToSaturating<TOther>(uint3 value, [System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    /// <inheritdoc />
    static bool INumberBase<uint3>.TryConvertFromTruncating<TOther>(TOther value, out uint3 result)
    {
        return NumberConversion.TryConvertFrom<uint3, uint, TOther, NumberConversion.Truncating>(value, out result);
    }

    /// <inheritdoc />
    static bool INumberBase<uint3>.TryConvertToTruncating<TOther>(uint3 value, [System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 Multiply(uint a, uint3 b) => a * b;

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 operator *(uint3 a, uint b) => new(a.X * b, a.Y * b, a.Z * b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 operator /(uint3 a, uint b) => new(a.X / b, a.Y / b, a.Z / b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 operator *(uint a, uint3 b) => new(a * b.X, a * b.Y, a * b.Z);


    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 Clamp(uint3 value, uint3 min, uint3 max)
    {
        // Applies min first and max last, so where a min component is above its max component the
        // max wins: value 5, min 7, max 3 gives Max(5,7)=7, then Min(7,3)=3.
        return Min(Max(value, min), max);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 Max(uint3 a, uint3 b)
    {
        // Picks the larger value in each component independently, so the result may match neither
        // input as a whole: (1,9,3) and (4,2,3) give (4,9,3).
        return new uint3(
            uint.Max(a.X, b.X),
            uint.Max(a.Y, b.Y),
            uint.Max(a.Z, b.Z));
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 Min(uint3 a, uint3 b)
    {
        return new uint3(
            uint.Min(a.X, b.X),
            uint.Min(a.Y, b.Y),
            uint.Min(a.Z, b.Z));
    }

    /// <summary>
    /// Unsigned integers have no NaN or negative values, so the Number, Native and Magnitude
    /// variants here and above all reduce to plain Max and Min.
    /// </summary>
    static uint3 INumber<uint3>.MaxNumber(uint3 a, uint3 b) => Max(a, b);

    static uint3 INumber<uint3>.MinNumber(uint3 a, uint3 b) => Min(a, b);

    /// <summary>
    /// With no sign bit in uint, the sign argument is ignored and value comes back unchanged.
    /// </summary>
    static uint3 INumber<uint3>.CopySign(uint3 value, uint3 sign) => value;

    static uint3 INumber<uint3>.ClampNative(uint3 value, uint3 min, uint3 max) => Clamp(value, min, max);

    static uint3 INumber<uint3>.MaxNative(uint3 a, uint3 b) => Max(a, b);

    static uint3 INumber<uint3>.MinNative(uint3 a, uint3 b) => Min(a, b);

    /// <summary>
    /// Sign must return one int for the whole vector, which three independent components cannot
    /// supply, so this member throws NotSupportedException instead of returning a value.
    /// </summary>
    static int INumber<uint3>.Sign(uint3 value) => throw new NotSupportedException($"{nameof(uint3)} has no scalar sign.");

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint3 operator %(uint3 a, uint3 b) => new(a.X % b.X, a.Y % b.Y, a.Z % b.Z);

    /// <inheritdoc />
    int IComparable.CompareTo(object? obj) => throw new NotSupportedException($"{nameof(uint3)} has no total order.");

    /// <inheritdoc />
    int IComparable<uint3>.CompareTo(uint3 other) => throw new NotSupportedException($"{nameof(uint3)} has no total order.");

    /// <inheritdoc />
    static bool IComparisonOperators<uint3, uint3, bool>.operator <(uint3 a, uint3 b) => throw new NotSupportedException($"{nameof(uint3)} has no total order.");

    /// <inheritdoc />
    static bool IComparisonOperators<uint3, uint3, bool>.operator <=(uint3 a, uint3 b) => throw new NotSupportedException($"{nameof(uint3)} has no total order.");

    /// <inheritdoc />
    static bool IComparisonOperators<uint3, uint3, bool>.operator >(uint3 a, uint3 b) => throw new NotSupportedException($"{nameof(uint3)} has no total order.");

    /// <inheritdoc />
    static bool IComparisonOperators<uint3, uint3, bool>.operator >=(uint3 a, uint3 b) => throw new NotSupportedException($"{nameof(uint3)} has no total order.");

    /// <summary>
    /// The public comparison operators compare each component separately and return a mask instead
    /// of a single bool: (1,5,3) &lt; (2,4,3) gives (true,false,false). Only the explicit interface
    /// versions above throw.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator <(uint3 a, uint3 b) => new(a.X < b.X, a.Y < b.Y, a.Z < b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator <=(uint3 a, uint3 b) => new(a.X <= b.X, a.Y <= b.Y, a.Z <= b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator >(uint3 a, uint3 b) => new(a.X > b.X, a.Y > b.Y, a.Z > b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator >=(uint3 a, uint3 b) => new(a.X >= b.X, a.Y >= b.Y, a.Z >= b.Z);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsZero(uint3 value) => new(value.X == 0, value.Y == 0, value.Z == 0);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<uint3>.IsZero(uint3 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static uint3 operator ++(uint3 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static uint3 operator --(uint3 value) => value - One;

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsEvenInteger(uint3 value) => new(uint.IsEvenInteger(value.X), uint.IsEvenInteger(value.Y), uint.IsEvenInteger(value.Z));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsOddInteger(uint3 value) => new(uint.IsOddInteger(value.X), uint.IsOddInteger(value.Y), uint.IsOddInteger(value.Z));

    /// <inheritdoc cref="uint3.XY" />
    [System.Xml.Serialization.XmlIgnore]
    public uint2 XY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Y); set { X = value.X; Y = value.Y; } }

    /// <inheritdoc cref="uint3(Ellatix.Numerics.uint2,uint)" />
    [System.Xml.Serialization.XmlIgnore]
    public uint2 XZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z); set { X = value.X; Z = value.Y; } }

    /// <inheritdoc cref="uint3.XY" />
    [System.Xml.Serialization.XmlIgnore]
    public uint2 YX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X); set { Y = value.X; X = value.Y; } }

    /// <inheritdoc cref="uint3(Ellatix.Numerics.uint2,uint)" />
    [System.Xml.Serialization.XmlIgnore]
    public uint2 YZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z); set { Y = value.X; Z = value.Y; } }

    /// <inheritdoc cref="uint3.XY" />
    [System.Xml.Serialization.XmlIgnore]
    public uint2 ZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X); set { Z = value.X; X = value.Y; } }

    /// <inheritdoc cref="uint3(Ellatix.Numerics.uint2,uint)" />
    [System.Xml.Serialization.XmlIgnore]
    public uint2 ZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y); set { Z = value.X; Y = value.Y; } }

    /// <inheritdoc cref="uint3.XYZ" />
    [System.Xml.Serialization.XmlIgnore]
    public uint3 XYZ { readonly get => this; set => this = value; }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public uint3 XZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, Y); set { X = value.X; Z = value.Y; Y = value.Z; } }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public uint3 YXZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, Z); set { Y = value.X; X = value.Y; Z = value.Z; } }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public uint3 YZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, X); set { Y = value.X; Z = value.Y; X = value.Z; } }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public uint3 ZXY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, Y); set { Z = value.X; X = value.Y; Y = value.Z; } }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public uint3 ZYX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, X); set { Z = value.X; Y = value.Y; X = value.Z; } }

    /// <inheritdoc cref="uint3.X" />
    [System.Xml.Serialization.XmlIgnore]
    public uint R { readonly get => X; set => X = value; }

    /// <inheritdoc cref="uint3.Y" />
    [System.Xml.Serialization.XmlIgnore]
    public uint G { readonly get => Y; set => Y = value; }

    /// <inheritdoc cref="uint3.Z" />
    [System.Xml.Serialization.XmlIgnore]
    public uint B { readonly get => Z; set => Z = value; }

    /// <inheritdoc cref="uint3.XY" />
    [System.Xml.Serialization.XmlIgnore]
    public uint2 RG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, G); set { R = value.R; G = value.G; } }

    /// <inheritdoc cref="uint3(Ellatix.Numerics.uint2,uint)" />
    [System.Xml.Serialization.XmlIgnore]
    public uint2 RB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, B); set { R = value.R; B = value.G; } }

    /// <inheritdoc cref="uint3.XY" />
    [System.Xml.Serialization.XmlIgnore]
    public uint2 GR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, R); set { G = value.R; R = value.G; } }

    /// <inheritdoc cref="uint3(Ellatix.Numerics.uint2,uint)" />
    [System.Xml.Serialization.XmlIgnore]
    public uint2 GB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, B); set { G = value.R; B = value.G; } }

    /// <inheritdoc cref="uint3.XY" />
    [System.Xml.Serialization.XmlIgnore]
    public uint2 BR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, R); set { B = value.R; R = value.G; } }

    /// <inheritdoc cref="uint3(Ellatix.Numerics.uint2,uint)" />
    [System.Xml.Serialization.XmlIgnore]
    public uint2 BG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, G); set { B = value.R; G = value.G; } }

    /// <inheritdoc cref="uint3.XYZ" />
    [System.Xml.Serialization.XmlIgnore]
    public uint3 RGB { readonly get => this; set => this = value; }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public uint3 RBG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, Y); set { R = value.R; B = value.G; G = value.B; } }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public uint3 GRB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, Z); set { G = value.R; R = value.G; B = value.B; } }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public uint3 GBR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, X); set { G = value.R; B = value.G; R = value.B; } }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public uint3 BRG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, Y); set { B = value.R; R = value.G; G = value.B; } }

    /// <inheritdoc />
    [System.Xml.Serialization.XmlIgnore]
    public uint3 BGR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, X); set { B = value.R; G = value.G; R = value.B; } }
}
