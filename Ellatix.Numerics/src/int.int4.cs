/*
 * Defines a four-component int vector that serves two roles: a plain value with field access,
 * spans, swizzles and color-channel aliases, and a generic math number through the INumberBase,
 * INumber and comparison interfaces it implements explicitly. Arithmetic, bitwise and most
 * predicate members act per component. Where an interface wants one bool or one order, the
 * explicit members either combine the four answers with "and" or throw NotSupportedException,
 * while the public members of the same name return a bool4 per component. Formatting and parsing
 * go through StringHelpers, conversion in from other number types through NumberConversion, and
 * packing from other four-component vectors through VectorPack, with converters chosen by
 * PackUtils. Several members treat X as the first of four consecutive ints and read or write the
 * whole value through spans and unaligned memory access.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using Ellatix.Numerics;

namespace Ellatix.Numerics;

#region Public API

public partial struct int4 : IVector4<int4, int>, ISpanFormattable, IComparable {
    /// <summary>Size of one component, in bytes.</summary>
    public static int ComponentSize => 4;

    /// <summary>Number of scalar components in this vector.</summary>
    public static int ComponentCount => 4;
}

#endregion


#region Implementation details

public partial struct int4 :
        IVector4<int4, int>, IEquatable<int4>, IFormattable, IUtf8SpanFormattable,
        ISpanParsable<int4> {
    /// <summary>
    /// Selects a component by position, X at 0 through W at 3, by offsetting a reference to X. It
    /// relies on the four fields lying one after another in that order.
    /// </summary>
    public int this[int index] {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get {
            // Casting to uint folds the negative case into the same test: -1 becomes 4294967295,
            // which is not below 4. Any index outside 0..3 therefore throws before memory is
            // touched.
            if ((uint)index >= ComponentCount) { throw new ArgumentOutOfRangeException(nameof(index)); }
            // Unsafe.AsRef turns the readonly reference to X into a writable one only so
            // Unsafe.Add can offset it; nothing is written. Index 2 reads the int two slots after
            // X, which is Z.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set {
            // Same unsigned range test as the getter; without it, Unsafe.Add would write outside
            // this struct.
            if ((uint)index >= ComponentCount) { throw new ArgumentOutOfRangeException(nameof(index)); }
            // Writes into this instance's own storage, so the setter changes the variable it is
            // called on. Indexing an int4 returned by a property cannot be assigned at all.
            Unsafe.Add(ref X, index) = value;
        }
    }

    /// <summary>
    /// Copies the four components to the start of destination in X, Y, Z, W order and leaves any
    /// later elements alone. A span shorter than four ints, including an empty one, throws
    /// ArgumentException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<int> destination) {
        if (destination.Length < ComponentCount) { throw new ArgumentException($"Length must be at least {ComponentCount}.", nameof(destination)); }
        // The whole struct is written as one unaligned block at the first element's address, so it
        // relies on the struct occupying exactly the bytes of four ints. The length check above is
        // what keeps this write inside the span.
        Unsafe.WriteUnaligned(ref Unsafe.As<int, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    /// <summary>
    /// Performs the same copy as CopyTo, but a destination that is too short returns false and
    /// receives nothing instead of causing a throw.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<int> destination) {
        if (destination.Length < ComponentCount) { return false; }
        Unsafe.WriteUnaligned(ref Unsafe.As<int, byte>(ref MemoryMarshal.GetReference(destination)), this);
        return true;
    }

    /// <summary>
    /// Combines all four components, so vectors that are equal under Equals hash alike.
    /// HashCode.Combine is seeded per process, so these hash values should not be stored or
    /// compared across runs.
    /// </summary>
    public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z, W);

    /// <summary>
    /// Compares component by component; for int this gives the same answer as operator ==, so both
    /// kinds of equality agree.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(int4 other)
        => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z) && W.Equals(other.W);

    /// <summary>
    /// Returns false for null and for boxed values of any other type, including other vector types
    /// that hold the same numbers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj)
        => obj is int4 other && Equals(other);

    /// <summary>
    /// True only when all four components match, unlike the comparison operators below, which
    /// return a bool4 that reports each component separately.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(int4 a, int4 b)
        => a.X == b.X && a.Y == b.Y && a.Z == b.Z && a.W == b.W;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(int4 a, int4 b) => !(a == b);

    /// <summary>
    /// Uses the general "G" format with the current culture, so both the separator and the digits
    /// follow the thread's culture settings.
    /// </summary>
    public override readonly string ToString() => ToString("G", CultureInfo.CurrentCulture);

    /// <summary>
    /// A null format is passed through to int.ToString, which treats it like "G".
    /// </summary>
    public readonly string ToString(string? format) => ToString(format, CultureInfo.CurrentCulture);

    /// <summary>
    /// Builds "&lt;X, Y, Z, W&gt;", formatting each component with int.ToString using the same
    /// format and provider.
    /// </summary>
    public readonly string ToString(string? format, IFormatProvider? formatProvider) {
        // The separator is the provider's number group separator rather than a fixed comma. With
        // the invariant culture, (1, 2, 3, 4) prints as "<1, 2, 3, 4>"; a culture whose group
        // separator is a period would print "<1. 2. 3. 4>".
        string separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}{separator} {Z.ToString(format, formatProvider)}{separator} {W.ToString(format, formatProvider)}>";
    }

    /// <summary>
    /// Span formatting is done by StringHelpers for the int4/int pair; charsWritten and the return
    /// value both come from there.
    /// </summary>
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<int4, int>(this, destination, out charsWritten, format, provider);

    /// <summary>
    /// UTF-8 counterpart of the char overload, also delegated to StringHelpers for the int4/int
    /// pair.
    /// </summary>
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<int4, int>(this, destination, out bytesWritten, format, provider);

    /// <summary>
    /// Passes NumberStyles.Integer, which in .NET allows leading and trailing white space and a
    /// leading sign but no decimal point or thousands separator.
    /// </summary>
    public static int4 Parse(string s, IFormatProvider? provider) {
        // The null check comes first because AsSpan on a null string yields an empty span rather
        // than throwing. Without it, a null argument would surface as a FormatException instead of
        // ArgumentNullException.
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), NumberStyles.Integer, provider);
    }

    /// <summary>
    /// The provider defaults to null and is passed on unchanged to the shared parsing path.
    /// </summary>
    public static int4 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
        => Parse(s, NumberStyles.Integer, provider);

    /// <summary>
    /// Lets callers choose a style other than Integer, for example one that allows a hexadecimal
    /// specifier. It applies the same null check as the overload that takes only a provider.
    /// </summary>
    public static int4 Parse(string s, NumberStyles style, IFormatProvider? provider) {
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), style, provider);
    }

    /// <summary>
    /// Every Parse overload ends here: a failure reported by TryParse becomes a FormatException
    /// whose message quotes the input text.
    /// </summary>
    public static int4 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider) {
        if (!TryParse(s, style, provider, out int4 result)) {
            throw new FormatException($"'{s}' is not in a valid int4 format.");
        }
        return result;
    }

    /// <summary>
    /// A null string becomes an empty span here instead of throwing, so the outcome then depends on
    /// how StringHelpers handles empty input.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out int4 result)
        => TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);

    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out int4 result)
        => TryParse(s, NumberStyles.Integer, provider, out result);

    /// <summary>
    /// Uses the same null-to-empty-span handling as the overload without a style.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out int4 result)
        => TryParse(s.AsSpan(), style, provider, out result);

    /// <summary>
    /// Every Parse and TryParse overload funnels into this call, so StringHelpers alone decides
    /// which texts are accepted and what result is produced.
    /// </summary>
    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out int4 result)
        => StringHelpers.TryParse<int4, int>(s, style, provider, out result);

    /// <summary>
    /// The explicit IVector4 members map straight onto the matching fields, so generic code
    /// constrained to IVector4 reads and writes the same storage as direct field access.
    /// </summary>
    int IVector4<int4, int>.X {
        readonly get => X;
        set => X = value;
    }

    int IVector4<int4, int>.Y {
        readonly get => Y;
        set => Y = value;
    }

    int IVector4<int4, int>.Z {
        readonly get => Z;
        set => Z = value;
    }

    int IVector4<int4, int>.W {
        readonly get => W;
        set => W = value;
    }

    /// <summary>
    /// Every other constructor chains to this one, which assigns each of the four fields, so any
    /// int4 built through them is fully set.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int4(int x, int y, int z, int w) {
        X = x;
        Y = y;
        Z = z;
        W = w;
    }

    /// <summary>
    /// Broadcasts one value to all four fields: new int4(7) is (7, 7, 7, 7). Zero, One and
    /// NegativeOne are built this way.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int4(int xyzw) : this(xyzw, xyzw, xyzw, xyzw) { }

    /// <summary>
    /// Takes X, Y and Z from the three-component vector and W separately: (int3(1, 2, 3), 4) gives
    /// (1, 2, 3, 4).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int4(int3 xyz, int w) : this(xyz.X, xyz.Y, xyz.Z, w) { }

    /// <summary>
    /// The first pair fills X and Y and the second pair fills Z and W, so new int4(v.XY, v.ZW)
    /// rebuilds v.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int4(int2 xy, int2 zw) : this(xy.X, xy.Y, zw.X, zw.Y) { }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int4(int2 xy, int z, int w) : this(xy.X, xy.Y, z, w) { }

    /// <summary>
    /// Reads the first four elements of span in X, Y, Z, W order and ignores any extra elements.
    /// Fewer than four, including an empty span, throws ArgumentOutOfRangeException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int4(ReadOnlySpan<int> span) {
        if (span.Length < 4) { throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 4."); }
        // Assigning to this overwrites the whole struct in one unaligned read from the first
        // element's address. The length check above keeps that read inside the span.
        this = Unsafe.ReadUnaligned<int4>(ref Unsafe.As<int, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <summary>
    /// Lets generic code create an int4 from a span through IComponentTuple, under the same length
    /// rule as the span constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static int4 IComponentTuple<int4, int>.Create(ReadOnlySpan<int> span) => new int4(span);

    /// <summary>
    /// The unit vectors are built on each access, so every read returns a fresh value with a single
    /// 1 in its own component.
    /// </summary>
    public static int4 UnitX => new int4(1, 0, 0, 0);
    public static int4 UnitY => new int4(0, 1, 0, 0);
    public static int4 UnitZ => new int4(0, 0, 1, 0);
    public static int4 UnitW => new int4(0, 0, 0, 1);

    /// <summary>
    /// Supports tuple-style deconstruction, such as var (x, y, z, w) = v, in X, Y, Z, W order.
    /// </summary>
    public readonly void Deconstruct(out int x, out int y, out int z, out int w) {
        x = X; y = Y; z = Z; w = W;
    }

    /// <summary>
    /// Returns a span of four ints over this instance's own fields, so writing span[1] changes Y.
    /// The language's ref-safety rules keep the span from outliving the variable it was taken from.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<int> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<int4, int>(ref this), ComponentCount);

    /// <summary>
    /// Read-only view of the same storage. Unsafe.AsRef converts the readonly this reference so it
    /// can be reinterpreted as ints, and the span itself still forbids writes.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<int> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(ref Unsafe.As<int4, int>(ref Unsafe.AsRef(in this)), ComponentCount);

    /// <summary>The vector length (magnitude).</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float Length() => (float)double.Sqrt((double)X * X + (double)Y * Y + (double)Z * Z + (double)W * W);

    /// <summary>The vector length squared.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly int LengthSquared() => Dot(this, this);

    /// <summary>Returns the distance between two vectors.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Distance(int4 a, int4 b) => (float)double.Sqrt(((double)a.X - b.X) * ((double)a.X - b.X) + ((double)a.Y - b.Y) * ((double)a.Y - b.Y) + ((double)a.Z - b.Z) * ((double)a.Z - b.Z) + ((double)a.W - b.W) * ((double)a.W - b.W));

    /// <summary>Returns the dot product of two vectors.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int Dot(int4 a, int4 b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z + a.W * b.W;

    /// <summary>Indicates whether a vector's scalar elements are each a power of two.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<int4>.IsPow2(int4 value) => int.IsPow2(value.X) && int.IsPow2(value.Y) && int.IsPow2(value.Z) && int.IsPow2(value.W);

    /// <summary>Computes various log2 values for a vector's scalar elements.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 Log2(int4 value) => new int4(
        int.Log2(value.X), int.Log2(value.Y), int.Log2(value.Z), int.Log2(value.W));

    /// <summary>Computes the bitwise-and of <paramref name="a"/> and <paramref name="b"/>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 operator &(int4 a, int4 b)
        => new int4(a.X & b.X, a.Y & b.Y, a.Z & b.Z, a.W & b.W);

    /// <summary>Computes the bitwise-or of <paramref name="a"/> and <paramref name="b"/>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 operator |(int4 a, int4 b)
        => new int4(a.X | b.X, a.Y | b.Y, a.Z | b.Z, a.W | b.W);

    /// <summary>Computes the exclusive-or of <paramref name="a"/> and <paramref name="b"/>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 operator ^(int4 a, int4 b)
        => new int4(a.X ^ b.X, a.Y ^ b.Y, a.Z ^ b.Z, a.W ^ b.W);

    /// <summary>Computes the ones-complement of <paramref name="value"/>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 operator ~(int4 value)
        => new int4(~value.X, ~value.Y, ~value.Z, ~value.W);

    /// <summary>Indicates whether a vector's scalar elements are each a power of two.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsPow2(int4 value)
        => new bool4(int.IsPow2(value.X), int.IsPow2(value.Y), int.IsPow2(value.Z), int.IsPow2(value.W));

    /// <summary>Computes various popcount values for a vector's scalar elements.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 PopCount(int4 value) => new int4(
        int.PopCount(value.X), int.PopCount(value.Y),
        int.PopCount(value.Z), int.PopCount(value.W));

    /// <summary>Computes various clz values for a vector's scalar elements.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 LeadingZeroCount(int4 value) => new int4(
        int.LeadingZeroCount(value.X), int.LeadingZeroCount(value.Y),
        int.LeadingZeroCount(value.Z), int.LeadingZeroCount(value.W));

    /// <summary>Computes various ctz values for a vector's scalar elements.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 TrailingZeroCount(int4 value) => new int4(
        int.TrailingZeroCount(value.X), int.TrailingZeroCount(value.Y),
        int.TrailingZeroCount(value.Z), int.TrailingZeroCount(value.W));

    /// <summary>Rotates the bits of the components of a vector left by a specified number.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 RotateLeft(int4 value, int rotateAmount) => new int4(
        int.RotateLeft(value.X, rotateAmount), int.RotateLeft(value.Y, rotateAmount),
        int.RotateLeft(value.Z, rotateAmount), int.RotateLeft(value.W, rotateAmount));

    /// <summary>Rotates the bits of the components of a vector right by a specified number.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 RotateRight(int4 value, int rotateAmount) => new int4(
        int.RotateRight(value.X, rotateAmount), int.RotateRight(value.Y, rotateAmount),
        int.RotateRight(value.Z, rotateAmount), int.RotateRight(value.W, rotateAmount));

    /// <summary>Gets <c>0</c> for the type.</summary>
    public static int4 Zero => new int4(0);

    /// <summary>Gets <c>1</c> for the type.</summary>
    public static int4 One => new int4(1);

    /// <summary>
    /// These are the generic math identities: adding Zero or multiplying by One leaves every
    /// component unchanged, because both are broadcast vectors.
    /// </summary>
    static int4 IAdditiveIdentity<int4, int4>.AdditiveIdentity => Zero;
    static int4 IMultiplicativeIdentity<int4, int4>.MultiplicativeIdentity => One;
    /// <summary>
    /// Reports base 2, the radix of the int components.
    /// </summary>
    static int INumberBase<int4>.Radix => 2;

    /// <summary>Returns the absolute value of a vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 Abs(int4 value) => new int4(
        WrappingAbs(value.X), WrappingAbs(value.Y), WrappingAbs(value.Z), WrappingAbs(value.W));

    /// <summary>
    /// Negation wraps in the default unchecked context, so int.MinValue stays int.MinValue; every
    /// other value gets its true absolute value, for example -5 becomes 5.
    /// </summary>
    private static int WrappingAbs(int value) => value >= 0 ? value : -value;

    /// <summary>
    /// An integer vector has neither alternative encodings of one value nor an imaginary part, so
    /// these three members give fixed answers.
    /// </summary>
    static bool INumberBase<int4>.IsCanonical(int4 value) => true;
    static bool INumberBase<int4>.IsComplexNumber(int4 value) => false;
    static bool INumberBase<int4>.IsImaginaryNumber(int4 value) => false;

    /// <summary>Indicates whether each of a vector's components evaluates to an even value.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<int4>.IsEvenInteger(int4 value)
        => (value.X & 1) == 0 && (value.Y & 1) == 0 && (value.Z & 1) == 0 && (value.W & 1) == 0;

    /// <summary>Indicates whether each of a vector's components evaluates to an odd value.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<int4>.IsOddInteger(int4 value)
        => (value.X & 1) == 1 && (value.Y & 1) == 1 && (value.Z & 1) == 1 && (value.W & 1) == 1;

    /// <summary>Indicates whether each of a vector's components evaluates to a negative value.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<int4>.IsNegative(int4 value)
        => value.X < 0 && value.Y < 0 && value.Z < 0 && value.W < 0;

    /// <summary>Indicates whether each of a vector's components evaluates to a positive value.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<int4>.IsPositive(int4 value)
        => value.X >= 0 && value.Y >= 0 && value.Z >= 0 && value.W >= 0;

    /// <summary>
    /// With integer components there is no infinity, NaN or fraction, so these members return fixed
    /// answers for every input.
    /// </summary>
    static bool INumberBase<int4>.IsFinite(int4 value) => true;
    static bool INumberBase<int4>.IsInfinity(int4 value) => false;
    static bool INumberBase<int4>.IsNegativeInfinity(int4 value) => false;
    static bool INumberBase<int4>.IsPositiveInfinity(int4 value) => false;
    static bool INumberBase<int4>.IsInteger(int4 value) => true;
    static bool INumberBase<int4>.IsRealNumber(int4 value) => true;
    static bool INumberBase<int4>.IsNaN(int4 value) => false;
    /// <summary>
    /// Uses the integer meaning of normal: true only when no component is zero, so (1, 0, 3, 4)
    /// gives false.
    /// </summary>
    static bool INumberBase<int4>.IsNormal(int4 value)
        => value.X != 0 && value.Y != 0 && value.Z != 0 && value.W != 0;
    static bool INumberBase<int4>.IsSubnormal(int4 value) => false;

    /// <summary>Compares two vectors to compute which has the greater magnitude and returns that vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 MaxMagnitude(int4 a, int4 b)
        => new int4(
            int.MaxMagnitude(a.X, b.X), int.MaxMagnitude(a.Y, b.Y),
            int.MaxMagnitude(a.Z, b.Z), int.MaxMagnitude(a.W, b.W));

    /// <summary>Compares two vectors to compute which has the greater magnitude and returns that vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 MaxMagnitudeNumber(int4 a, int4 b)
        => new int4(
            int.MaxMagnitude(a.X, b.X), int.MaxMagnitude(a.Y, b.Y),
            int.MaxMagnitude(a.Z, b.Z), int.MaxMagnitude(a.W, b.W));

    /// <summary>Compares two vectors to compute which has the lesser magnitude and returns that vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 MinMagnitude(int4 a, int4 b)
        => new int4(
            int.MinMagnitude(a.X, b.X), int.MinMagnitude(a.Y, b.Y),
            int.MinMagnitude(a.Z, b.Z), int.MinMagnitude(a.W, b.W));

    /// <summary>Compares two vectors to compute which has the lesser magnitude and returns that vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 MinMagnitudeNumber(int4 a, int4 b)
        => new int4(
            int.MinMagnitude(a.X, b.X), int.MinMagnitude(a.Y, b.Y),
            int.MinMagnitude(a.Z, b.Z), int.MinMagnitude(a.W, b.W));

    /// <summary>Returns the result of negating a vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 Negate(int4 value) => -value;

    /// <summary>Adds two vectors.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 operator +(int4 a, int4 b)
        => new int4(a.X + b.X, a.Y + b.Y, a.Z + b.Z, a.W + b.W);

    /// <summary>Subtracts two vectors.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 operator -(int4 a, int4 b)
        => new int4(a.X - b.X, a.Y - b.Y, a.Z - b.Z, a.W - b.W);

    /// <summary>Returns the product of two vectors.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 operator *(int4 a, int4 b)
        => new int4(a.X * b.X, a.Y * b.Y, a.Z * b.Z, a.W * b.W);

    /// <summary>Returns the division of two vectors.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 operator /(int4 a, int4 b)
        => new int4(a.X / b.X, a.Y / b.Y, a.Z / b.Z, a.W / b.W);

    /// <summary>Returns the result of negating a vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 operator -(int4 a)
        => new int4(-a.X, -a.Y, -a.Z, -a.W);

    /// <summary>Adds a vector to the identity vector of that type.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 operator +(int4 a) => a;

    /// <summary>
    /// Conversion from another number type is delegated to NumberConversion under its Checked
    /// policy, which produces the result and the success flag.
    /// </summary>
    static bool INumberBase<int4>.TryConvertFromChecked<TOther>(TOther value, out int4 result)
        => NumberConversion.TryConvertFrom<int4, int, TOther, NumberConversion.Checked>(value, out result);
    static bool INumberBase<int4>.TryConvertToChecked<TOther>(int4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }
    /// <summary>
    /// Same path as the checked form, but under NumberConversion's Saturating policy.
    /// </summary>
    static bool INumberBase<int4>.TryConvertFromSaturating<TOther>(TOther value, out int4 result)
        => NumberConversion.TryConvertFrom<int4, int, TOther, NumberConversion.Saturating>(value, out result);
    static bool INumberBase<int4>.TryConvertToSaturating<TOther>(int4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }
    /// <summary>
    /// Same path again, under NumberConversion's Truncating policy.
    /// </summary>
    static bool INumberBase<int4>.TryConvertFromTruncating<TOther>(TOther value, out int4 result)
        => NumberConversion.TryConvertFrom<int4, int, TOther, NumberConversion.Truncating>(value, out result);
    static bool INumberBase<int4>.TryConvertToTruncating<TOther>(int4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }


    /// <summary>
    /// Scalar-first form of scaling; it forwards to operator *(int, int4).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 Multiply(int a, int4 b) => a * b;
    /// <summary>
    /// Scales every component by the same int; products wrap on overflow in an unchecked context.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 operator *(int4 a, int b) => new int4(a.X * b, a.Y * b, a.Z * b, a.W * b);
    /// <summary>
    /// Divides each component by b with truncation toward zero: (7, -7, 8, 9) / 2 is (3, -3, 4, 4).
    /// A b of zero throws DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 operator /(int4 a, int b) => new int4(a.X / b, a.Y / b, a.Z / b, a.W / b);
    /// <summary>
    /// Gives the same result as operator *(int4, int) with the operands swapped.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 operator *(int a, int4 b) => new int4(a * b.X, a * b.Y, a * b.Z, a * b.W);


    /// <summary>
    /// Applies the lower bound first and the upper bound last, so where a component's min exceeds
    /// its max, the max wins. For value 5, min 10 and max 3: Max(5, 10) = 10, then Min(10, 3) = 3.
    /// No check that min is at most max is made.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 Clamp(int4 value, int4 min, int4 max) => Min(Max(value, min), max);

    /// <summary>Computes the element-wise maximum of two vectors.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 Max(int4 a, int4 b)
        => new int4(
            int.Max(a.X, b.X), int.Max(a.Y, b.Y),
            int.Max(a.Z, b.Z), int.Max(a.W, b.W));

    /// <summary>Computes the element-wise minimum of two vectors.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 Min(int4 a, int4 b)
        => new int4(
            int.Min(a.X, b.X), int.Min(a.Y, b.Y),
            int.Min(a.Z, b.Z), int.Min(a.W, b.W));

    /// <summary>
    /// Int components have no NaN, so MaxNumber and MinNumber are plain component-wise Max and Min.
    /// </summary>
    static int4 INumber<int4>.MaxNumber(int4 a, int4 b) => Max(a, b);

    static int4 INumber<int4>.MinNumber(int4 a, int4 b) => Min(a, b);

    /// <summary>Copies the sign of <paramref name="sign"/> and the magnitude of <paramref name="value"/> to a new vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 CopySign(int4 value, int4 sign)
        => new int4(
            int.CopySign(value.X, sign.X), int.CopySign(value.Y, sign.Y),
            int.CopySign(value.Z, sign.Z), int.CopySign(value.W, sign.W));

    /// <summary>
    /// The Native variants map onto the same component-wise Clamp, Max and Min.
    /// </summary>
    static int4 INumber<int4>.ClampNative(int4 value, int4 min, int4 max) => Clamp(value, min, max);
    static int4 INumber<int4>.MaxNative(int4 a, int4 b) => Max(a, b);
    static int4 INumber<int4>.MinNative(int4 a, int4 b) => Min(a, b);
    /// <summary>
    /// A vector has four signs rather than one, so the scalar Sign that INumber requires throws;
    /// read each component's sign instead.
    /// </summary>
    static int INumber<int4>.Sign(int4 value) => throw new NotSupportedException("int4 has no scalar sign.");

    /// <summary>Returns the component-wise remainder of dividing <paramref name="a"/> by <paramref name="b"/>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int4 operator %(int4 a, int4 b) => new int4(a.X % b.X, a.Y % b.Y, a.Z % b.Z, a.W % b.W);

    /// <summary>
    /// Vectors are compared per component, so the total-order members required by IComparable throw
    /// NotSupportedException. Sorting int4 values with the default comparer therefore throws.
    /// </summary>
    int IComparable.CompareTo(object? obj) => throw new NotSupportedException("int4 has no total order.");
    int IComparable<int4>.CompareTo(int4 other) => throw new NotSupportedException("int4 has no total order.");
    /// <summary>
    /// These explicit interface operators throw, but ordinary code that writes &lt; or &gt; on int4
    /// binds to the public bool4 operators below, which do not throw. Only generic code constrained
    /// to IComparisonOperators reaches these.
    /// </summary>
    static bool IComparisonOperators<int4, int4, bool>.operator <(int4 a, int4 b) => throw new NotSupportedException("int4 has no total order.");
    static bool IComparisonOperators<int4, int4, bool>.operator <=(int4 a, int4 b) => throw new NotSupportedException("int4 has no total order.");
    static bool IComparisonOperators<int4, int4, bool>.operator >(int4 a, int4 b) => throw new NotSupportedException("int4 has no total order.");
    static bool IComparisonOperators<int4, int4, bool>.operator >=(int4 a, int4 b) => throw new NotSupportedException("int4 has no total order.");

    /// <summary>
    /// Each result component is the comparison of the matching components: (1, 5, 3, 0) &lt; (2, 5,
    /// 1, 1) gives (true, false, false, true).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <(int4 a, int4 b)
        => new bool4(a.X < b.X, a.Y < b.Y, a.Z < b.Z, a.W < b.W);

    /// <summary>
    /// Works like &lt; except that equal components give true, so the second component in that
    /// example would become true.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <=(int4 a, int4 b)
        => new bool4(a.X <= b.X, a.Y <= b.Y, a.Z <= b.Z, a.W <= b.W);

    /// <summary>
    /// Each result component is the negation of the matching component from &lt;=: for (1, 5)
    /// against (2, 5), &gt; gives (false, false).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >(int4 a, int4 b)
        => new bool4(a.X > b.X, a.Y > b.Y, a.Z > b.Z, a.W > b.W);

    /// <summary>
    /// Compares per component; when a == b holds, every component of a &gt;= b is true.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >=(int4 a, int4 b)
        => new bool4(a.X >= b.X, a.Y >= b.Y, a.Z >= b.Z, a.W >= b.W);


    /// <summary>Indicates whether each of a vector's components evaluates to <c>0</c>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsZero(int4 value)
        => new bool4(value.X == 0, value.Y == 0, value.Z == 0, value.W == 0);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<int4>.IsZero(int4 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static int4 operator ++(int4 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static int4 operator --(int4 value) => value - One;

    /// <summary>Indicates whether each of a vector's components evaluates to an even value.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsEvenInteger(int4 value)
        => new bool4(int.IsEvenInteger(value.X), int.IsEvenInteger(value.Y), int.IsEvenInteger(value.Z), int.IsEvenInteger(value.W));

    /// <summary>Indicates whether each of a vector's components evaluates to an odd value.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsOddInteger(int4 value)
        => new bool4(int.IsOddInteger(value.X), int.IsOddInteger(value.Y), int.IsOddInteger(value.Z), int.IsOddInteger(value.W));

    /// <summary>Indicates whether each of a vector's components evaluates to a negative value.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsNegative(int4 value)
        => new bool4(int.IsNegative(value.X), int.IsNegative(value.Y), int.IsNegative(value.Z), int.IsNegative(value.W));

    /// <summary>Indicates whether each of a vector's components evaluates to a positive value.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsPositive(int4 value)
        => new bool4(int.IsPositive(value.X), int.IsPositive(value.Y), int.IsPositive(value.Z), int.IsPositive(value.W));

    /// <summary>Gets <c>-1</c> for <see cref="int4"/>.</summary>
    public static int4 NegativeOne => new int4(-1);
}

public partial struct int4 {
    /// <summary>
    /// Widens from narrower four-component vectors. VectorPack.Pack applies elementConverter to
    /// each component and writes the result to r, which is then returned.
    /// </summary>
    public static int4 Unpack(in sbyte4 vector, Func<sbyte, int> elementConverter) { VectorPack.Pack(vector, out int4 r, elementConverter); return r; }
    public static int4 Unpack(in byte4 vector, Func<byte, int> elementConverter) { VectorPack.Pack(vector, out int4 r, elementConverter); return r; }
    public static int4 Unpack(in short4 vector, Func<short, int> elementConverter) { VectorPack.Pack(vector, out int4 r, elementConverter); return r; }
    public static int4 Unpack(in ushort4 vector, Func<ushort, int> elementConverter) { VectorPack.Pack(vector, out int4 r, elementConverter); return r; }

    /// <summary>
    /// Converts in the narrowing direction: each uint, float or double component becomes an int
    /// through the supplied converter, which decides what happens to values outside the int range.
    /// </summary>
    public static int4 Pack(in uint4 vector, Func<uint, int> elementConverter) { VectorPack.Pack(vector, out int4 r, elementConverter); return r; }
    public static int4 Pack(in float4 vector, Func<float, int> elementConverter) { VectorPack.Pack(vector, out int4 r, elementConverter); return r; }
    public static int4 Pack(in double4 vector, Func<double, int> elementConverter) { VectorPack.Pack(vector, out int4 r, elementConverter); return r; }

    /// <summary>
    /// The mode overloads pick a converter from PackUtils for the source type and forward to the
    /// converter overloads above. Cast is used when no mode is given.
    /// </summary>
    public static int4 Unpack(in sbyte4 vector, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast) => Unpack(vector, PackUtils.SByte.ToInt(mode));
    /// <summary>
    /// Byte and ushort sources take Unpack.IntegerMixed, while sbyte and short sources take
    /// Unpack.Integer.
    /// </summary>
    public static int4 Unpack(in byte4 vector, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast) => Unpack(vector, PackUtils.Byte.ToInt(mode));
    public static int4 Unpack(in short4 vector, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast) => Unpack(vector, PackUtils.Short.ToInt(mode));
    public static int4 Unpack(in ushort4 vector, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast) => Unpack(vector, PackUtils.UShort.ToInt(mode));

    /// <summary>
    /// A uint source uses Pack.IntegerMixed, with Cast as the default.
    /// </summary>
    public static int4 Pack(in uint4 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast) => Pack(vector, PackUtils.UInt.ToInt(mode));
    /// <summary>
    /// Float and double sources default to Pack.Float.Truncate, so without a mode the truncating
    /// converter from PackUtils is the one chosen.
    /// </summary>
    public static int4 Pack(in float4 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) => Pack(vector, PackUtils.Float.ToInt(mode));
    public static int4 Pack(in double4 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) => Pack(vector, PackUtils.Double.ToInt(mode));
}

public partial struct int4 {
    /// <summary>
    /// Span forms of the same conversions: VectorPack.Pack converts source element by element into
    /// destination using elementConverter.
    /// </summary>
    public static void UnpackSpan(in ReadOnlySpan<sbyte4> source, Span<int4> destination, Func<sbyte, int> elementConverter) => VectorPack.Pack(source, destination, elementConverter);
    public static void UnpackSpan(in ReadOnlySpan<byte4> source, Span<int4> destination, Func<byte, int> elementConverter) => VectorPack.Pack(source, destination, elementConverter);
    public static void UnpackSpan(in ReadOnlySpan<short4> source, Span<int4> destination, Func<short, int> elementConverter) => VectorPack.Pack(source, destination, elementConverter);
    public static void UnpackSpan(in ReadOnlySpan<ushort4> source, Span<int4> destination, Func<ushort, int> elementConverter) => VectorPack.Pack(source, destination, elementConverter);

    /// <summary>
    /// Narrowing span forms for uint, float and double sources, with the converter supplied by the
    /// caller.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<uint4> source, Span<int4> destination, Func<uint, int> elementConverter) => VectorPack.Pack(source, destination, elementConverter);
    public static void PackSpan(in ReadOnlySpan<float4> source, Span<int4> destination, Func<float, int> elementConverter) => VectorPack.Pack(source, destination, elementConverter);
    public static void PackSpan(in ReadOnlySpan<double4> source, Span<int4> destination, Func<double, int> elementConverter) => VectorPack.Pack(source, destination, elementConverter);

    /// <summary>
    /// Span mode overloads resolve a PackUtils converter for the source type and forward to the
    /// converter-taking span overloads above.
    /// </summary>
    public static void UnpackSpan(in ReadOnlySpan<sbyte4> source, Span<int4> destination, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast) => UnpackSpan(source, destination, PackUtils.SByte.ToInt(mode));
    public static void UnpackSpan(in ReadOnlySpan<byte4> source, Span<int4> destination, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast) => UnpackSpan(source, destination, PackUtils.Byte.ToInt(mode));
    public static void UnpackSpan(in ReadOnlySpan<short4> source, Span<int4> destination, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast) => UnpackSpan(source, destination, PackUtils.Short.ToInt(mode));
    public static void UnpackSpan(in ReadOnlySpan<ushort4> source, Span<int4> destination, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast) => UnpackSpan(source, destination, PackUtils.UShort.ToInt(mode));

    /// <summary>
    /// The defaults match the single-vector forms: Cast for uint and Truncate for float and double.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<uint4> source, Span<int4> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast) => PackSpan(source, destination, PackUtils.UInt.ToInt(mode));
    public static void PackSpan(in ReadOnlySpan<float4> source, Span<int4> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) => PackSpan(source, destination, PackUtils.Float.ToInt(mode));
    public static void PackSpan(in ReadOnlySpan<double4> source, Span<int4> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) => PackSpan(source, destination, PackUtils.Double.ToInt(mode));
}

#endregion


#region Swizzles, Properties, Operators, and Conversions

public partial struct int4 {
    /// <summary>Gets or sets all components of this vector in their natural order.</summary>
    [XmlIgnore]
    public int4 XYZW {
        // Returns a copy of the whole vector; the setter replaces every component at once.
        readonly get => this;
        set => this = value;
    }

    /// <summary>
    /// In the two-component swizzles, the getter builds a new int2 from the named fields in name
    /// order, and the setter writes the pair back to those same fields, so v.XY = v.XY leaves v
    /// unchanged. Assigning a swizzle compiles only on a variable, not on an int4 returned by a
    /// property.
    /// </summary>
    [XmlIgnore]
    public int2 XY {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(X, Y);
        set {
            X = value.X;
            Y = value.Y;
        }
    }
    [XmlIgnore]
    public int2 XZ {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(X, Z);
        set {
            X = value.X;
            Z = value.Y;
        }
    }
    /// <summary>
    /// Reverses the order: setting YX to (7, 8) stores 7 in Y and 8 in X, and reading YX afterwards
    /// returns (7, 8) again.
    /// </summary>
    [XmlIgnore]
    public int2 YX {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(Y, X);
        set {
            Y = value.X;
            X = value.Y;
        }
    }
    /// <summary>
    /// The fields not named, here X and W, are left untouched when YZ is set.
    /// </summary>
    [XmlIgnore]
    public int2 YZ {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(Y, Z);
        set {
            Y = value.X;
            Z = value.Y;
        }
    }
    [XmlIgnore]
    public int2 ZX {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(Z, X);
        set {
            Z = value.X;
            X = value.Y;
        }
    }
    [XmlIgnore]
    public int2 ZY {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(Z, Y);
        set {
            Z = value.X;
            Y = value.Y;
        }
    }
    /// <summary>
    /// The W-first pairs follow the same rule: setting WY to (1, 2) makes W = 1 and Y = 2.
    /// </summary>
    [XmlIgnore]
    public int2 WY {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(W, Y);
        set {
            W = value.X;
            Y = value.Y;
        }
    }
    [XmlIgnore]
    public int2 WZ {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(W, Z);
        set {
            W = value.X;
            Z = value.Y;
        }
    }
    [XmlIgnore]
    public int2 YW {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(Y, W);
        set {
            Y = value.X;
            W = value.Y;
        }
    }
    /// <summary>
    /// ZW is the upper half: together with XY it covers all four fields.
    /// </summary>
    [XmlIgnore]
    public int2 ZW {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(Z, W);
        set {
            Z = value.X;
            W = value.Y;
        }
    }
    [XmlIgnore]
    public int2 XW {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(X, W);
        set {
            X = value.X;
            W = value.Y;
        }
    }
    [XmlIgnore]
    public int2 WX {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(W, X);
        set {
            W = value.X;
            X = value.Y;
        }
    }
    /// <summary>
    /// The three-component swizzles work like the two-component ones but with an int3; the setter
    /// leaves the one field not named untouched.
    /// </summary>
    [XmlIgnore]
    public int3 XYZ {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(X, Y, Z);
        set {
            X = value.X;
            Y = value.Y;
            Z = value.Z;
        }
    }
    /// <summary>
    /// XZY reads (X, Z, Y): for v = (1, 2, 3, 4) it returns (1, 3, 2), and assigning (1, 3, 2) back
    /// restores v.
    /// </summary>
    [XmlIgnore]
    public int3 XZY {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(X, Z, Y);
        set {
            X = value.X;
            Z = value.Y;
            Y = value.Z;
        }
    }
    [XmlIgnore]
    public int3 YXZ {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(Y, X, Z);
        set {
            Y = value.X;
            X = value.Y;
            Z = value.Z;
        }
    }
    /// <summary>
    /// Rotates the components: for v = (1, 2, 3, 4), YZX is (2, 3, 1). The setter stores value.X in
    /// Y, value.Y in Z and value.Z in X, which undoes the rotation.
    /// </summary>
    [XmlIgnore]
    public int3 YZX {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(Y, Z, X);
        set {
            Y = value.X;
            Z = value.Y;
            X = value.Z;
        }
    }
    [XmlIgnore]
    public int3 ZXY {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(Z, X, Y);
        set {
            Z = value.X;
            X = value.Y;
            Y = value.Z;
        }
    }
    [XmlIgnore]
    public int3 ZYX {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(Z, Y, X);
        set {
            Z = value.X;
            Y = value.Y;
            X = value.Z;
        }
    }
    /// <summary>
    /// For v = (1, 2, 3, 4), WYZ is (4, 2, 3); setting it changes W, Y and Z but not X.
    /// </summary>
    [XmlIgnore]
    public int3 WYZ {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(W, Y, Z);
        set {
            W = value.X;
            Y = value.Y;
            Z = value.Z;
        }
    }
    [XmlIgnore]
    public int3 WZY {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(W, Z, Y);
        set {
            W = value.X;
            Z = value.Y;
            Y = value.Z;
        }
    }
    [XmlIgnore]
    public int3 YWZ {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(Y, W, Z);
        set {
            Y = value.X;
            W = value.Y;
            Z = value.Z;
        }
    }
    [XmlIgnore]
    public int3 YZW {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(Y, Z, W);
        set {
            Y = value.X;
            Z = value.Y;
            W = value.Z;
        }
    }
    [XmlIgnore]
    public int3 ZWY {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(Z, W, Y);
        set {
            Z = value.X;
            W = value.Y;
            Y = value.Z;
        }
    }
    [XmlIgnore]
    public int3 ZYW {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(Z, Y, W);
        set {
            Z = value.X;
            Y = value.Y;
            W = value.Z;
        }
    }
    [XmlIgnore]
    public int3 XWZ {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(X, W, Z);
        set {
            X = value.X;
            W = value.Y;
            Z = value.Z;
        }
    }
    [XmlIgnore]
    public int3 XZW {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(X, Z, W);
        set {
            X = value.X;
            Z = value.Y;
            W = value.Z;
        }
    }
    [XmlIgnore]
    public int3 WXZ {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(W, X, Z);
        set {
            W = value.X;
            X = value.Y;
            Z = value.Z;
        }
    }
    [XmlIgnore]
    public int3 WZX {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(W, Z, X);
        set {
            W = value.X;
            Z = value.Y;
            X = value.Z;
        }
    }
    [XmlIgnore]
    public int3 ZXW {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(Z, X, W);
        set {
            Z = value.X;
            X = value.Y;
            W = value.Z;
        }
    }
    [XmlIgnore]
    public int3 ZWX {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(Z, W, X);
        set {
            Z = value.X;
            W = value.Y;
            X = value.Z;
        }
    }
    /// <summary>
    /// XYW skips Z, so setting it leaves Z as it was.
    /// </summary>
    [XmlIgnore]
    public int3 XYW {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(X, Y, W);
        set {
            X = value.X;
            Y = value.Y;
            W = value.Z;
        }
    }
    [XmlIgnore]
    public int3 XWY {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(X, W, Y);
        set {
            X = value.X;
            W = value.Y;
            Y = value.Z;
        }
    }
    [XmlIgnore]
    public int3 YXW {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(Y, X, W);
        set {
            Y = value.X;
            X = value.Y;
            W = value.Z;
        }
    }
    [XmlIgnore]
    public int3 YWX {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(Y, W, X);
        set {
            Y = value.X;
            W = value.Y;
            X = value.Z;
        }
    }
    [XmlIgnore]
    public int3 WXY {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(W, X, Y);
        set {
            W = value.X;
            X = value.Y;
            Y = value.Z;
        }
    }
    [XmlIgnore]
    public int3 WYX {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(W, Y, X);
        set {
            W = value.X;
            Y = value.Y;
            X = value.Z;
        }
    }
    /// <summary>
    /// The four-component swizzles are full permutations, and each field is written exactly once
    /// from one component of value. Because value is an independent copy, the order of the
    /// assignments does not matter, even when the source is v itself.
    /// </summary>
    [XmlIgnore]
    public int4 XYWZ
    {
        // For v = (1, 2, 3, 4), XYWZ is (1, 2, 4, 3).
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(X, Y, W, Z);
        set {
            X = value.X;
            Y = value.Y;
            W = value.Z;
            Z = value.W;
        }
    }
    [XmlIgnore]
    public int4 XZYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(X, Z, Y, W);
        set {
            X = value.X;
            Z = value.Y;
            Y = value.Z;
            W = value.W;
        }
    }
    [XmlIgnore]
    public int4 XZWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(X, Z, W, Y);
        set {
            X = value.X;
            Z = value.Y;
            W = value.Z;
            Y = value.W;
        }
    }
    [XmlIgnore]
    public int4 XWZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(X, W, Z, Y);
        set {
            X = value.X;
            W = value.Y;
            Z = value.Z;
            Y = value.W;
        }
    }
    [XmlIgnore]
    public int4 YXZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Y, X, Z, W);
        set {
            Y = value.X;
            X = value.Y;
            Z = value.Z;
            W = value.W;
        }
    }
    [XmlIgnore]
    public int4 YXWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Y, X, W, Z);
        set {
            Y = value.X;
            X = value.Y;
            W = value.Z;
            Z = value.W;
        }
    }
    [XmlIgnore]
    public int4 YZXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Y, Z, X, W);
        set {
            Y = value.X;
            Z = value.Y;
            X = value.Z;
            W = value.W;
        }
    }
    /// <summary>
    /// Rotates left by one: (1, 2, 3, 4) reads as (2, 3, 4, 1). Setting it with (2, 3, 4, 1) stores
    /// Y = 2, Z = 3, W = 4 and X = 1, restoring the original.
    /// </summary>
    [XmlIgnore]
    public int4 YZWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Y, Z, W, X);
        set {
            Y = value.X;
            Z = value.Y;
            W = value.Z;
            X = value.W;
        }
    }
    [XmlIgnore]
    public int4 YWXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Y, W, X, Z);
        set {
            Y = value.X;
            W = value.Y;
            X = value.Z;
            Z = value.W;
        }
    }
    [XmlIgnore]
    public int4 YWZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Y, W, Z, X);
        set {
            Y = value.X;
            W = value.Y;
            Z = value.Z;
            X = value.W;
        }
    }
    /// <summary>
    /// Rotates the first three components and keeps W: (1, 2, 3, 4) reads as (3, 1, 2, 4).
    /// </summary>
    [XmlIgnore]
    public int4 ZXYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Z, X, Y, W);
        set {
            Z = value.X;
            X = value.Y;
            Y = value.Z;
            W = value.W;
        }
    }
    [XmlIgnore]
    public int4 ZXWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Z, X, W, Y);
        set {
            Z = value.X;
            X = value.Y;
            W = value.Z;
            Y = value.W;
        }
    }
    [XmlIgnore]
    public int4 ZYXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Z, Y, X, W);
        set {
            Z = value.X;
            Y = value.Y;
            X = value.Z;
            W = value.W;
        }
    }
    [XmlIgnore]
    public int4 ZYWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Z, Y, W, X);
        set {
            Z = value.X;
            Y = value.Y;
            W = value.Z;
            X = value.W;
        }
    }
    /// <summary>
    /// Swaps the two halves: (1, 2, 3, 4) reads as (3, 4, 1, 2), and applying it twice gives back
    /// the original.
    /// </summary>
    [XmlIgnore]
    public int4 ZWXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Z, W, X, Y);
        set {
            Z = value.X;
            W = value.Y;
            X = value.Z;
            Y = value.W;
        }
    }
    [XmlIgnore]
    public int4 ZWYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Z, W, Y, X);
        set {
            Z = value.X;
            W = value.Y;
            Y = value.Z;
            X = value.W;
        }
    }
    /// <summary>
    /// Rotates right by one: (1, 2, 3, 4) reads as (4, 1, 2, 3).
    /// </summary>
    [XmlIgnore]
    public int4 WXYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(W, X, Y, Z);
        set {
            W = value.X;
            X = value.Y;
            Y = value.Z;
            Z = value.W;
        }
    }
    [XmlIgnore]
    public int4 WXZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(W, X, Z, Y);
        set {
            W = value.X;
            X = value.Y;
            Z = value.Z;
            Y = value.W;
        }
    }
    [XmlIgnore]
    public int4 WYXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(W, Y, X, Z);
        set {
            W = value.X;
            Y = value.Y;
            X = value.Z;
            Z = value.W;
        }
    }
    [XmlIgnore]
    public int4 WYZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(W, Y, Z, X);
        set {
            W = value.X;
            Y = value.Y;
            Z = value.Z;
            X = value.W;
        }
    }
    [XmlIgnore]
    public int4 WZXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(W, Z, X, Y);
        set {
            W = value.X;
            Z = value.Y;
            X = value.Z;
            Y = value.W;
        }
    }
    /// <summary>
    /// Reverses the order. With v = (1, 2, 3, 4), v.WZYX = v assigns W = 1, Z = 2, Y = 3 and X = 4,
    /// reversing v in place to (4, 3, 2, 1).
    /// </summary>
    [XmlIgnore]
    public int4 WZYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(W, Z, Y, X);
        set {
            W = value.X;
            Z = value.Y;
            Y = value.Z;
            X = value.W;
        }
    }

    /// <summary>Gets or sets the R component via the color (RGBA) channel name.</summary>
    [XmlIgnore]
    public int R
    {
        // The color names are aliases: R is X, G is Y, B is Z and A is W, and each reads and
        // writes the same field.
        readonly get => X;
        set => X = value;
    }
    /// <summary>Gets or sets the G component via the color (RGBA) channel name.</summary>
    [XmlIgnore]
    public int G
    {
        readonly get => Y;
        set => Y = value;
    }
    /// <summary>Gets or sets the B component via the color (RGBA) channel name.</summary>
    [XmlIgnore]
    public int B
    {
        readonly get => Z;
        set => Z = value;
    }
    /// <summary>Gets or sets the A component via the color (RGBA) channel name.</summary>
    [XmlIgnore]
    public int A
    {
        readonly get => W;
        set => W = value;
    }
    /// <summary>Gets or sets all components of this vector in color (RGBA) order.</summary>
    [XmlIgnore]
    public int4 RGBA
    {
        // RGBA is the identity order, the same as XYZW.
        readonly get => this;
        set => this = value;
    }

    /// <summary>
    /// RG covers the same two fields as XY, so the two can be used interchangeably.
    /// </summary>
    [XmlIgnore]
    public int2 RG {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(R, G);
        set {
            R = value.R;
            G = value.G;
        }
    }
    [XmlIgnore]
    public int2 RB {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(R, B);
        set {
            R = value.R;
            B = value.G;
        }
    }
    [XmlIgnore]
    public int2 GR {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(G, R);
        set {
            G = value.R;
            R = value.G;
        }
    }
    [XmlIgnore]
    public int2 GB {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(G, B);
        set {
            G = value.R;
            B = value.G;
        }
    }
    [XmlIgnore]
    public int2 BR {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(B, R);
        set {
            B = value.R;
            R = value.G;
        }
    }
    [XmlIgnore]
    public int2 BG {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(B, G);
        set {
            B = value.R;
            G = value.G;
        }
    }
    /// <summary>
    /// AG reads (W, Y); it is the color spelling of WY.
    /// </summary>
    [XmlIgnore]
    public int2 AG {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(A, G);
        set {
            A = value.R;
            G = value.G;
        }
    }
    [XmlIgnore]
    public int2 AB {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(A, B);
        set {
            A = value.R;
            B = value.G;
        }
    }
    [XmlIgnore]
    public int2 GA {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(G, A);
        set {
            G = value.R;
            A = value.G;
        }
    }
    [XmlIgnore]
    public int2 BA {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(B, A);
        set {
            B = value.R;
            A = value.G;
        }
    }
    [XmlIgnore]
    public int2 RA {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(R, A);
        set {
            R = value.R;
            A = value.G;
        }
    }
    [XmlIgnore]
    public int2 AR {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int2(A, R);
        set {
            A = value.R;
            R = value.G;
        }
    }
    /// <summary>
    /// RGB covers X, Y and Z and, like XYZ, leaves A untouched when set.
    /// </summary>
    [XmlIgnore]
    public int3 RGB {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(R, G, B);
        set {
            R = value.R;
            G = value.G;
            B = value.B;
        }
    }
    [XmlIgnore]
    public int3 RBG {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(R, B, G);
        set {
            R = value.R;
            B = value.G;
            G = value.B;
        }
    }
    [XmlIgnore]
    public int3 GRB {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(G, R, B);
        set {
            G = value.R;
            R = value.G;
            B = value.B;
        }
    }
    [XmlIgnore]
    public int3 GBR {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(G, B, R);
        set {
            G = value.R;
            B = value.G;
            R = value.B;
        }
    }
    [XmlIgnore]
    public int3 BRG {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(B, R, G);
        set {
            B = value.R;
            R = value.G;
            G = value.B;
        }
    }
    [XmlIgnore]
    public int3 BGR {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(B, G, R);
        set {
            B = value.R;
            G = value.G;
            R = value.B;
        }
    }
    /// <summary>
    /// AGB reads (W, Y, Z), matching WYZ.
    /// </summary>
    [XmlIgnore]
    public int3 AGB {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(A, G, B);
        set {
            A = value.R;
            G = value.G;
            B = value.B;
        }
    }
    [XmlIgnore]
    public int3 ABG {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(A, B, G);
        set {
            A = value.R;
            B = value.G;
            G = value.B;
        }
    }
    [XmlIgnore]
    public int3 GAB {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(G, A, B);
        set {
            G = value.R;
            A = value.G;
            B = value.B;
        }
    }
    [XmlIgnore]
    public int3 GBA {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(G, B, A);
        set {
            G = value.R;
            B = value.G;
            A = value.B;
        }
    }
    [XmlIgnore]
    public int3 BAG {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(B, A, G);
        set {
            B = value.R;
            A = value.G;
            G = value.B;
        }
    }
    [XmlIgnore]
    public int3 BGA {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(B, G, A);
        set {
            B = value.R;
            G = value.G;
            A = value.B;
        }
    }
    [XmlIgnore]
    public int3 RAB {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(R, A, B);
        set {
            R = value.R;
            A = value.G;
            B = value.B;
        }
    }
    [XmlIgnore]
    public int3 RBA {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(R, B, A);
        set {
            R = value.R;
            B = value.G;
            A = value.B;
        }
    }
    [XmlIgnore]
    public int3 ARB {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(A, R, B);
        set {
            A = value.R;
            R = value.G;
            B = value.B;
        }
    }
    [XmlIgnore]
    public int3 ABR {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(A, B, R);
        set {
            A = value.R;
            B = value.G;
            R = value.B;
        }
    }
    [XmlIgnore]
    public int3 BRA {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(B, R, A);
        set {
            B = value.R;
            R = value.G;
            A = value.B;
        }
    }
    [XmlIgnore]
    public int3 BAR {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(B, A, R);
        set {
            B = value.R;
            A = value.G;
            R = value.B;
        }
    }
    [XmlIgnore]
    public int3 RGA {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(R, G, A);
        set {
            R = value.R;
            G = value.G;
            A = value.B;
        }
    }
    [XmlIgnore]
    public int3 RAG {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(R, A, G);
        set {
            R = value.R;
            A = value.G;
            G = value.B;
        }
    }
    [XmlIgnore]
    public int3 GRA {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(G, R, A);
        set {
            G = value.R;
            R = value.G;
            A = value.B;
        }
    }
    [XmlIgnore]
    public int3 GAR {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(G, A, R);
        set {
            G = value.R;
            A = value.G;
            R = value.B;
        }
    }
    [XmlIgnore]
    public int3 ARG {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(A, R, G);
        set {
            A = value.R;
            R = value.G;
            G = value.B;
        }
    }
    [XmlIgnore]
    public int3 AGR {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int3(A, G, R);
        set {
            A = value.R;
            G = value.G;
            R = value.B;
        }
    }
    /// <summary>
    /// In the four-component color swizzles, the getter uses positional fields and the setter uses
    /// color names; since R, G, B and A alias X, Y, Z and W, both sides keep the same order. RGAB
    /// reads (X, Y, W, Z), and its setter puts value.B into A and value.A into B.
    /// </summary>
    [XmlIgnore]
    public int4 RGAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(X, Y, W, Z);
        set {
            R = value.R;
            G = value.G;
            A = value.B;
            B = value.A;
        }
    }
    /// <summary>
    /// Swaps the middle two components: (1, 2, 3, 4) reads as (1, 3, 2, 4).
    /// </summary>
    [XmlIgnore]
    public int4 RBGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(X, Z, Y, W);
        set {
            R = value.R;
            B = value.G;
            G = value.B;
            A = value.A;
        }
    }
    [XmlIgnore]
    public int4 RBAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(X, Z, W, Y);
        set {
            R = value.R;
            B = value.G;
            A = value.B;
            G = value.A;
        }
    }
    [XmlIgnore]
    public int4 RAGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(X, W, Y, Z);
        set {
            R = value.R;
            A = value.G;
            G = value.B;
            B = value.A;
        }
    }
    [XmlIgnore]
    public int4 RABG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(X, W, Z, Y);
        set {
            R = value.R;
            A = value.G;
            B = value.B;
            G = value.A;
        }
    }
    [XmlIgnore]
    public int4 GRBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Y, X, Z, W);
        set {
            G = value.R;
            R = value.G;
            B = value.B;
            A = value.A;
        }
    }
    [XmlIgnore]
    public int4 GRAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Y, X, W, Z);
        set {
            G = value.R;
            R = value.G;
            A = value.B;
            B = value.A;
        }
    }
    /// <summary>
    /// Rotates the color channels left and keeps alpha: (10, 20, 30, 40) reads as (20, 30, 10, 40).
    /// </summary>
    [XmlIgnore]
    public int4 GBRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Y, Z, X, W);
        set {
            G = value.R;
            B = value.G;
            R = value.B;
            A = value.A;
        }
    }
    [XmlIgnore]
    public int4 GBAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Y, Z, W, X);
        set {
            G = value.R;
            B = value.G;
            A = value.B;
            R = value.A;
        }
    }
    [XmlIgnore]
    public int4 GARB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Y, W, X, Z);
        set {
            G = value.R;
            A = value.G;
            R = value.B;
            B = value.A;
        }
    }
    [XmlIgnore]
    public int4 GABR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Y, W, Z, X);
        set {
            G = value.R;
            A = value.G;
            B = value.B;
            R = value.A;
        }
    }
    [XmlIgnore]
    public int4 BRGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Z, X, Y, W);
        set {
            B = value.R;
            R = value.G;
            G = value.B;
            A = value.A;
        }
    }
    [XmlIgnore]
    public int4 BRAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Z, X, W, Y);
        set {
            B = value.R;
            R = value.G;
            A = value.B;
            G = value.A;
        }
    }
    /// <summary>
    /// Swaps R and B and keeps A last: (10, 20, 30, 40) reads as (30, 20, 10, 40), and setting it
    /// with that value restores the original.
    /// </summary>
    [XmlIgnore]
    public int4 BGRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Z, Y, X, W);
        set {
            B = value.R;
            G = value.G;
            R = value.B;
            A = value.A;
        }
    }
    [XmlIgnore]
    public int4 BGAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Z, Y, W, X);
        set {
            B = value.R;
            G = value.G;
            A = value.B;
            R = value.A;
        }
    }
    [XmlIgnore]
    public int4 BARG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Z, W, X, Y);
        set {
            B = value.R;
            A = value.G;
            R = value.B;
            G = value.A;
        }
    }
    [XmlIgnore]
    public int4 BAGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(Z, W, Y, X);
        set {
            B = value.R;
            A = value.G;
            G = value.B;
            R = value.A;
        }
    }
    /// <summary>
    /// Moves alpha to the front: (10, 20, 30, 40) reads as (40, 10, 20, 30). The setter stores
    /// value.R in A, then value.G, value.B and value.A in R, G and B.
    /// </summary>
    [XmlIgnore]
    public int4 ARGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(W, X, Y, Z);
        set {
            A = value.R;
            R = value.G;
            G = value.B;
            B = value.A;
        }
    }
    [XmlIgnore]
    public int4 ARBG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(W, X, Z, Y);
        set {
            A = value.R;
            R = value.G;
            B = value.B;
            G = value.A;
        }
    }
    [XmlIgnore]
    public int4 AGRB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(W, Y, X, Z);
        set {
            A = value.R;
            G = value.G;
            R = value.B;
            B = value.A;
        }
    }
    [XmlIgnore]
    public int4 AGBR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(W, Y, Z, X);
        set {
            A = value.R;
            G = value.G;
            B = value.B;
            R = value.A;
        }
    }
    [XmlIgnore]
    public int4 ABRG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(W, Z, X, Y);
        set {
            A = value.R;
            B = value.G;
            R = value.B;
            G = value.A;
        }
    }
    /// <summary>
    /// ABGR fully reverses the channels; it is the color spelling of WZYX.
    /// </summary>
    [XmlIgnore]
    public int4 ABGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new int4(W, Z, Y, X);
        set {
            A = value.R;
            B = value.G;
            G = value.B;
            R = value.A;
        }
    }
}

#endregion
