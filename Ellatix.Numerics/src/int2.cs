using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

/// <summary>
/// 2D vector of 32-bit signed integers.
/// </summary>
public partial struct int2 : 
    IBinaryIntegerVector2<int2, int>,
    ISpanFormattable,
    IUtf8SpanFormattable
{
    #region IVector<,>

    /// <inheritdoc cref="IVector{TSelf,T}.CopyTo(Span{T})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(System.Span<int> destination)
    {
        // This check is the only bounds protection. The raw write below does not consult the span
        // length, so with a one-element span the second int would be written past its end. An
        // empty span is rejected here too, before its reference is used.
        if (destination.Length < ComponentCount)
            throw new System.ArgumentException($"Length must be at least {ComponentCount}.", nameof(destination));

        // Writes the whole struct as eight raw bytes over the first two elements, so X lands in
        // destination[0] and Y in destination[1]. This relies on X and Y being stored back to back
        // in that order, with no other fields. Reordering or adding fields would shift the write
        // or overrun the span. The unaligned form makes no assumption about the address the span
        // starts at. Elements past index 1 are left untouched.
        System.Runtime.CompilerServices.Unsafe.WriteUnaligned(
            ref System.Runtime.CompilerServices.Unsafe.As<int, byte>(ref MemoryMarshal.GetReference(destination)),
            this);
    }

    /// <inheritdoc cref="IVector{TSelf,T}.TryCopyTo(Span{T})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(System.Span<int> destination)
    {
        // Fails without writing anything, so a destination that is too short keeps its old
        // contents.
        if (destination.Length < ComponentCount)
            return false;

        // Same raw eight-byte write as CopyTo, with the same reliance on X being followed directly
        // by Y.
        System.Runtime.CompilerServices.Unsafe.WriteUnaligned(
            ref System.Runtime.CompilerServices.Unsafe.As<int, byte>(ref MemoryMarshal.GetReference(destination)),
            this);
        // True is returned only after both components have been written.
        return true;
    }
    #endregion


    #region IEquatable

    /// <inheritdoc cref="object.GetHashCode"/>
    public override readonly int GetHashCode() => System.HashCode.Combine(X, Y);

    /// <inheritdoc cref="IEquatable{T}.Equals(T)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(int2 other) => X.Equals(other.X) && Y.Equals(other.Y);

    /// <inheritdoc cref="object.Equals(object?)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is int2 vec && Equals(vec);

    /// <inheritdoc cref="IEqualityOperators{TSelf, TOther, TResult}.op_Equality(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(int2 a, int2 b) => a.X == b.X && a.Y == b.Y;

    /// <inheritdoc cref="IEqualityOperators{TSelf, TOther, TResult}.op_Inequality(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(int2 a, int2 b) => !(a == b);
    #endregion


    #region IFormattable
    /// <summary>
    /// Returns the string representation of this instance.
    /// </summary>
    /// <returns>The string representation.</returns>
    public override readonly string ToString() => ToString("G", CultureInfo.CurrentCulture);

    /// <summary>
    /// Returns the string representation of this instance.
    /// </summary>
    /// <returns>The string representation.</returns>
    public readonly string ToString(string? format)
        => ToString(format, CultureInfo.CurrentCulture);

    /// <summary>
    /// Returns the string representation of this instance.
    /// </summary>
    /// <param name="format">The format.</param>
    /// <param name="formatProvider">The format provider.</param>
    /// <returns>The string representation.</returns>
    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // The culture's number group separator doubles as the component separator, followed by a
        // space. With the invariant culture, (3, -4) formats as "<3, -4>". A culture whose group
        // separator is a period gives "<3. -4>". A null provider resolves to the current culture's
        // NumberFormatInfo.
        var groupSeparator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;

        // The format string and provider are applied to each component separately. With "X" and
        // the invariant culture, (255, 16) becomes "<FF, 10>" and a component of -1 becomes
        // "FFFFFFFF".
        return $"<{X.ToString(format, formatProvider)}{groupSeparator} {Y.ToString(format, formatProvider)}>";
    }
    #endregion


    #region ISpanFormattable

    /// <inheritdoc cref="ISpanFormattable.TryFormat(Span{char}, out int, ReadOnlySpan{char}, IFormatProvider?)"/>
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<int2, int>(this, destination, out charsWritten, format, provider);

    /// <inheritdoc cref="IUtf8SpanFormattable.TryFormat(Span{byte}, out int, ReadOnlySpan{char}, IFormatProvider?)"/>
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<int2, int>(this, destination, out bytesWritten, format, provider);
    #endregion


    #region IParseable
    /// <inheritdoc cref="IParsable{TSelf}.Parse(string, IFormatProvider?)"/>
    public static int2 Parse(string s, IFormatProvider? provider)
    {
        // AsSpan turns a null string into an empty span. Without this check, a null argument would
        // surface as a FormatException instead of an ArgumentNullException.
        ArgumentNullException.ThrowIfNull(s);

        // Style defaults to NumberStyles.Integer, matching the span overload's behaviour when no
        // style is given.
        return Parse(s.AsSpan(), provider: provider);
    }

    /// <inheritdoc cref="ISpanParsable{TSelf}.Parse(ReadOnlySpan{char}, IFormatProvider?)"/>
    public static int2 Parse(System.ReadOnlySpan<char> s, IFormatProvider? provider = default)
        => Parse(s, NumberStyles.Integer, provider);

    /// <inheritdoc cref="INumberBase{TSelf}.Parse(string, NumberStyles, IFormatProvider?)"/>
    public static int2 Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        // Same null rule as the overload without a style argument.
        ArgumentNullException.ThrowIfNull(s);

        // All string overloads converge on the span overload, so parsing rules live in one place.
        return Parse(s.AsSpan(), style, provider);
    }

    /// <inheritdoc cref="INumberBase{TSelf}.Parse(ReadOnlySpan{char}, NumberStyles, IFormatProvider?)"/>
    public static int2 Parse(System.ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // Every parse path ends in the TryParse helper. A failure, including an empty input,
        // becomes a FormatException whose message quotes the whole input.
        if (!TryParse(s, style, provider, out var result))
            throw new FormatException($"'{s}' is not in a valid {nameof(int2)} format.");

        return result;
    }

    /// <inheritdoc cref="IParsable{TSelf}.TryParse(string?, IFormatProvider?, out TSelf)"/>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out int2 result) 
        => TryParse(s.AsSpan(), provider, out result);

    /// <inheritdoc cref="ISpanParsable{TSelf}.TryParse(ReadOnlySpan{char}, IFormatProvider?, out TSelf)"/>
    public static bool TryParse(System.ReadOnlySpan<char> s, IFormatProvider? provider, out int2 result)
        => TryParse(s, NumberStyles.Integer, provider, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryParse(string, NumberStyles, IFormatProvider?, out TSelf)"/>
    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out int2 result) 
        => TryParse(s.AsSpan(), style, provider, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryParse(ReadOnlySpan{char}, NumberStyles, IFormatProvider?, out TSelf)"/>
    public static bool TryParse(System.ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out int2 result)
        => StringHelpers.TryParse<int2, int>(s, style, provider, out result);

    #endregion


    #region IComponentTuple
    /// <inheritdoc cref="IComponentTuple{TSelf,T}.ComponentSize" />
    public static int ComponentSize => 4;

    /// <inheritdoc cref="IComponentTuple{TSelf,T}.ComponentCount" />
    public static int ComponentCount => 2;

    /// <summary>
    /// Explicit implementation that forwards to the X field. Generic code working through IVector2
    /// therefore reads and writes the same storage as direct field access. On a boxed int2 the
    /// setter changes the box, not the variable it was copied from.
    /// </summary>
    int IVector2<int2, int>.X { readonly get => this.X; set => this.X = value; }
    /// <summary>
    /// Same forwarding for Y, with the same boxing behaviour.
    /// </summary>
    int IVector2<int2, int>.Y { readonly get => this.Y; set => this.Y = value; }

    /// <summary>
    /// Constructs a new 2D vector from two components.
    /// </summary>
    /// <param name="x">The X component.</param>
    /// <param name="y">The Y component.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int2(int x, int y)
    {
        X = x;
        Y = y;
    }

    /// <summary>
    /// Constructs a new 2D vector with all components equal to the same value.
    /// </summary>
    /// <param name="xy">The value for both X and Y components.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int2(int xy) : this(xy, xy) { }

    /// <summary>Constructs a new 2D vector by copying the first <see cref="ComponentCount"/> values from a span.</summary>
    /// <param name="span">The source span. Must contain at least <see cref="ComponentCount"/> values.</param>
    /// <exception cref="System.ArgumentOutOfRangeException">Thrown when <c>span.Length</c> is less than <see cref="ComponentCount"/>.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int2(System.ReadOnlySpan<int> span)
    {
        // Guards the raw read below. Without it, a one-element span would have four bytes read
        // past its end, and an empty span would be read from its base reference.
        if (span.Length < ComponentCount)
            throw new System.ArgumentOutOfRangeException(nameof(span), $"Length must be at least {ComponentCount}.");

        // Reads the first two ints as one int2 and replaces both fields in a single assignment.
        // Extra elements in the span are ignored. Like CopyTo, this depends on the struct holding
        // exactly X followed by Y with no padding between them.
        this = Unsafe.ReadUnaligned<int2>(ref Unsafe.As<int, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <inheritdoc cref="IComponentTuple{TSelf,T}.Create(Span{T})" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static int2 IComponentTuple<int2, int>.Create(System.ReadOnlySpan<int> span) => new(span);


    /// <summary>
    /// Gets a vector representing the unit X direction (1, 0).
    /// </summary>
    public static int2 UnitX => new(1, 0);

    /// <summary>
    /// Gets a vector representing the unit Y direction (0, 1).
    /// </summary>
    public static int2 UnitY => new(0, 1);

    /// <inheritdoc cref="IComponentTuple{TSelf,T}.this[int]" />
    public int this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // The uint cast folds both bounds into one comparison. A negative index such as -1
            // becomes 4294967295 and fails the same test that 2 fails.
            if ((uint)index >= ComponentCount)
                throw new System.ArgumentOutOfRangeException(nameof(index));

            // Index 0 reads X and index 1 reads the int that follows X in memory, which is Y.
            // AsRef only drops the readonly qualifier so the offset can be computed; the getter
            // never writes through the reference.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            // Same single-comparison bound as the getter. Without it the write below could land
            // outside the struct.
            if ((uint)index >= ComponentCount)
                throw new System.ArgumentOutOfRangeException(nameof(index));

            // Writes through an offset from X, so index 1 changes Y in place on this instance. If
            // the indexer is used on a copy of the vector, only that copy changes.
            Unsafe.Add(ref X, index) = value;
        }
    }

    /// <inheritdoc cref="IComponentTuple{TSelf,T}.Deconstruct(out T, out T)" />
    public readonly void Deconstruct(out int x, out int y) => (x, y) = (X, Y);


    /// <inheritdoc cref="IVector{TSelf,T}.AsSpan()"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public System.Span<int> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<int2, int>(ref this), ComponentCount);

    /// <inheritdoc cref="IVector{TSelf,T}.AsReadOnlySpan()"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly System.ReadOnlySpan<int> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<int2, int>(ref Unsafe.AsRef(in this)), ComponentCount);
    #endregion


    #region IVector2

    /// <summary>
    /// Computes the length (magnitude) of the vector.
    /// </summary>
    /// <returns>The length of the vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float Length() => (float)double.Sqrt((double)X * (double)X + (double)Y * (double)Y);

    /// <summary>
    /// Computes the squared length (magnitude) of the vector.
    /// </summary>
    /// <returns>The squared length of the vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly int LengthSquared() => Dot(this, this);

    /// <summary>
    /// Computes the Euclidean distance between two points in 2D space.
    /// </summary>
    /// <param name="a">The first point.</param>
    /// <param name="b">The second point.</param>
    /// <returns>The distance between the two points.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Distance(int2 a, int2 b) => (float)double.Sqrt(((double)a.X - (double)b.X) * ((double)a.X - (double)b.X) + ((double)a.Y - (double)b.Y) * ((double)a.Y - (double)b.Y));

    /// <summary>
    /// Computes the dot product of two 2D vectors.
    /// </summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>The dot product of the vectors.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int Dot(int2 a, int2 b) => a.X * b.X + a.Y * b.Y;

    #endregion


    #region INumberBase

    /// <summary>Determines whether the specified value is a power of two.</summary>
    /// <param name="value">The value to evaluate.</param>
    /// <returns><c>true</c> if <paramref name="value" /> is a power of two; otherwise, <c>false</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<int2>.IsPow2(int2 value) => int.IsPow2(value.X) && int.IsPow2(value.Y);

    /// <summary>Computes the base-2 logarithm of a specified value, rounded towards zero.</summary>
    /// <param name="value">The value whose logarithm is to be computed.</param>
    /// <returns>The base-2 logarithm of <paramref name="value" />, rounded towards zero.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 Log2(int2 value) => new(int.Log2(value.X), int.Log2(value.Y));

    /// <inheritdoc cref="IBitwiseOperators{TSelf, TOther, TResult}.op_BitwiseAnd(TSelf, TOther)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 operator &(int2 a, int2 b) => new(a.X & b.X, a.Y & b.Y);

    /// <inheritdoc cref="IBitwiseOperators{TSelf, TOther, TResult}.op_BitwiseOr(TSelf, TOther)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 operator |(int2 a, int2 b) => new(a.X | b.X, a.Y | b.Y);

    /// <inheritdoc cref="IBitwiseOperators{TSelf, TOther, TResult}.op_ExclusiveOr(TSelf, TOther)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 operator ^(int2 a, int2 b) => new(a.X ^ b.X, a.Y ^ b.Y);

    /// <inheritdoc cref="IBitwiseOperators{TSelf, TOther, TResult}.op_OnesComplement(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 operator ~(int2 value) => new(~value.X, ~value.Y);

    /// <inheritdoc cref="IBinaryInteger{TSelf}.IsPow2(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsPow2(int2 value) => new(int.IsPow2(value.X), int.IsPow2(value.Y));

    /// <inheritdoc cref="IBinaryInteger{TSelf}.PopCount(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 PopCount(int2 value) => new(int.PopCount(value.X), int.PopCount(value.Y));

    /// <inheritdoc cref="IBinaryInteger{TSelf}.LeadingZeroCount(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 LeadingZeroCount(int2 value) => new(int.LeadingZeroCount(value.X), int.LeadingZeroCount(value.Y));

    /// <inheritdoc cref="IBinaryInteger{TSelf}.TrailingZeroCount(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 TrailingZeroCount(int2 value) => new(int.TrailingZeroCount(value.X), int.TrailingZeroCount(value.Y));

    /// <inheritdoc cref="IBinaryInteger{TSelf}.RotateLeft(TSelf, int)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 RotateLeft(int2 value, int rotateAmount) => new(int.RotateLeft(value.X, rotateAmount), int.RotateLeft(value.Y, rotateAmount));

    /// <inheritdoc cref="IBinaryInteger{TSelf}.RotateRight(TSelf, int)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 RotateRight(int2 value, int rotateAmount) => new(int.RotateRight(value.X, rotateAmount), int.RotateRight(value.Y, rotateAmount));

    /// <inheritdoc cref="INumberBase{TSelf}.Zero" />
    public static int2 Zero => new(0);

    /// <inheritdoc cref="INumberBase{TSelf}.One" />
    public static int2 One => new(1);

    /// <inheritdoc cref="IAdditiveIdentity{TSelf,TResult}.AdditiveIdentity" />
    static int2 IAdditiveIdentity<int2, int2>.AdditiveIdentity => Zero;

    /// <inheritdoc cref="IMultiplicativeIdentity{TSelf,TResult}.MultiplicativeIdentity" />
    static int2 IMultiplicativeIdentity<int2, int2>.MultiplicativeIdentity => One;

    /// <inheritdoc cref="INumberBase{TSelf}.Radix" />
    static int INumberBase<int2>.Radix => 2;

    /// <inheritdoc cref="INumberBase{TSelf}.Abs(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 Abs(int2 value) => new(WrappingAbs(value.X), WrappingAbs(value.Y));
    /// <summary>
    /// In the default unchecked context, negating int.MinValue yields int.MinValue again. So Abs of
    /// (-2147483648, 5) returns (-2147483648, 5) instead of throwing the OverflowException that
    /// int.Abs raises for that input. Every other negative component becomes its positive
    /// counterpart.
    /// </summary>
    static int WrappingAbs(int value) => value < 0 ? -value : +value;

    /// <inheritdoc cref="INumberBase{TSelf}.IsCanonical(TSelf)" />
    static bool INumberBase<int2>.IsCanonical(int2 value) => true;

    /// <inheritdoc cref="INumberBase{TSelf}.IsComplexNumber(TSelf)" />
    static bool INumberBase<int2>.IsComplexNumber(int2 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsImaginaryNumber(TSelf)" />
    static bool INumberBase<int2>.IsImaginaryNumber(int2 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsEvenInteger(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<int2>.IsEvenInteger(int2 value) => (value.X & 1) == 0 && (value.Y & 1) == 0;

    /// <inheritdoc cref="INumberBase{TSelf}.IsOddInteger(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<int2>.IsOddInteger(int2 value) => (value.X & 1) == 1 && (value.Y & 1) == 1;

    /// <inheritdoc cref="INumberBase{TSelf}.IsNegative(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<int2>.IsNegative(int2 value) => value.X < 0 && value.Y < 0;

    /// <inheritdoc cref="INumberBase{TSelf}.IsPositive(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<int2>.IsPositive(int2 value) => value.X >= 0 && value.Y >= 0;

    /// <inheritdoc cref="INumberBase{TSelf}.IsFinite(TSelf)" />
    static bool INumberBase<int2>.IsFinite(int2 value) => true;

    /// <inheritdoc cref="INumberBase{TSelf}.IsInfinity(TSelf)" />
    static bool INumberBase<int2>.IsInfinity(int2 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsNegativeInfinity(TSelf)" />
    static bool INumberBase<int2>.IsNegativeInfinity(int2 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsPositiveInfinity(TSelf)" />
    static bool INumberBase<int2>.IsPositiveInfinity(int2 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsInteger(TSelf)" />
    static bool INumberBase<int2>.IsInteger(int2 value) => true;

    /// <inheritdoc cref="INumberBase{TSelf}.IsRealNumber(TSelf)" />
    static bool INumberBase<int2>.IsRealNumber(int2 value) => true;

    /// <inheritdoc cref="INumberBase{TSelf}.IsNaN(TSelf)" />
    static bool INumberBase<int2>.IsNaN(int2 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsNormal(TSelf)" />
    static bool INumberBase<int2>.IsNormal(int2 value) => value.X != 0 && value.Y != 0;

    /// <inheritdoc cref="INumberBase{TSelf}.IsSubnormal(TSelf)" />
    static bool INumberBase<int2>.IsSubnormal(int2 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.MaxMagnitude(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 MaxMagnitude(int2 a, int2 b) => new(int.MaxMagnitude(a.X, b.X), int.MaxMagnitude(a.Y, b.Y));

    /// <inheritdoc cref="INumberBase{TSelf}.MaxMagnitudeNumber(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 MaxMagnitudeNumber(int2 a, int2 b) => new(int.MaxMagnitude(a.X, b.X), int.MaxMagnitude(a.Y, b.Y));

    /// <inheritdoc cref="INumberBase{TSelf}.MinMagnitude(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 MinMagnitude(int2 a, int2 b) => new(int.MinMagnitude(a.X, b.X), int.MinMagnitude(a.Y, b.Y));

    /// <inheritdoc cref="INumberBase{TSelf}.MinMagnitudeNumber(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 MinMagnitudeNumber(int2 a, int2 b) => new(int.MinMagnitude(a.X, b.X), int.MinMagnitude(a.Y, b.Y));

    /// <inheritdoc cref="INumberBase{TSelf}.Negate(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 Negate(int2 value) => -value;

    /// <inheritdoc cref="IAdditionOperators{TSelf,TOther,TResult}.op_Addition(TSelf, TOther)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 operator +(int2 a, int2 b) => new(a.X + b.X, a.Y + b.Y);

    /// <inheritdoc cref="ISubtractionOperators{TSelf,TOther,TResult}.op_Subtraction(TSelf, TOther)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 operator -(int2 a, int2 b) => new(a.X - b.X, a.Y - b.Y);

    /// <inheritdoc cref="IMultiplyOperators{TSelf,TOther,TResult}.op_Multiply(TSelf, TOther)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 operator *(int2 a, int2 b) => new(a.X * b.X, a.Y * b.Y);

    /// <inheritdoc cref="IDivisionOperators{TSelf, TOther, TResult}.op_Division(TSelf, TOther)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 operator /(int2 a, int2 b) => new(a.X / b.X, a.Y / b.Y);

    /// <inheritdoc cref="IUnaryNegationOperators{TSelf, TResult}.op_UnaryNegation(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 operator -(int2 a) => new(-a.X, -a.Y);

    /// <inheritdoc cref="IUnaryPlusOperators{TSelf, TResult}.op_UnaryPlus(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 operator +(int2 a) => a;

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertFromChecked{TOther}(TOther, out TSelf)" />
    static bool INumberBase<int2>.TryConvertFromChecked<TOther>(TOther value, out int2 result) 
        => NumberConversion.TryConvertFrom<int2, int, TOther, NumberConversion.Checked>(value, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertToChecked{TOther}(TSelf, out TOther)" />
    static bool INumberBase<int2>.TryConvertToChecked<TOther>(int2 value, [MaybeNullWhen(false)] out TOther result)
    {
        // Always reports failure; default! only fills the out parameter, and callers must ignore
        // it when false is returned. In generic conversion through INumberBase, the other type's
        // own TryConvertFrom then becomes the only route. Converting an int2 to another number
        // type therefore succeeds only if that target type accepts int2 itself; otherwise the
        // generic create method throws.
        result = default!;
        return false;
    }

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertFromSaturating{TOther}(TOther, out TSelf)" />
    static bool INumberBase<int2>.TryConvertFromSaturating<TOther>(TOther value, out int2 result) 
        => NumberConversion.TryConvertFrom<int2, int, TOther, NumberConversion.Saturating>(value, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertToSaturating{TOther}(TSelf, out TOther)" />
    static bool INumberBase<int2>.TryConvertToSaturating<TOther>(int2 value, [MaybeNullWhen(false)] out TOther result)
    {
        // Always fails, with the same consequence as the checked case: a saturating conversion out
        // of int2 depends entirely on the target type's own TryConvertFromSaturating.
        result = default!;
        return false;
    }

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertFromTruncating{TOther}(TOther, out TSelf)" />
    static bool INumberBase<int2>.TryConvertFromTruncating<TOther>(TOther value, out int2 result)
        => NumberConversion.TryConvertFrom<int2, int, TOther, NumberConversion.Truncating>(value, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertToTruncating{TOther}(TSelf, out TOther)" />
    static bool INumberBase<int2>.TryConvertToTruncating<TOther>(int2 value, [MaybeNullWhen(false)] out TOther result)
    {
        // Always fails, with the same consequence as the checked case: a truncating conversion out
        // of int2 depends entirely on the target type's own TryConvertFromTruncating.
        result = default!;
        return false;
    }
    #endregion


    #region Arithmethic
    /// <summary>
    /// Multiplies a scalar by a vector.
    /// </summary>
    /// <param name="a">The multiplicand.</param>
    /// <param name="b">The multiplier.</param>
    /// <returns>The product of the <paramref name="a" /> and <paramref name="b" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 Multiply(int a, int2 b) => a * b;

    /// <inheritdoc cref="IMultiplyOperators{TSelf, TOther, TResult}.op_Multiply(TSelf, TOther)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 operator *(int2 a, int b) => new(a.X * b, a.Y * b);

    /// <inheritdoc cref="IDivisionOperators{TSelf, TOther, TResult}.op_Division(TSelf, TOther)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 operator /(int2 a, int b) => new(a.X / b, a.Y / b);

    /// <inheritdoc cref="IMultiplyOperators{TSelf, TOther, TResult}.op_Multiply(TSelf, TOther)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 operator *(int a, int2 b) => new(a * b.X, a * b.Y);

    /// <summary>
    /// Clamps the value to the specified minimum and maximum bounds, component-wise.
    /// </summary>
    /// <param name="value">The value to clamp.</param>
    /// <param name="min">The minimum bounds.</param>
    /// <param name="max">The maximum bounds.</param>
    /// <returns>The clamped value.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 Clamp(int2 value, int2 min, int2 max) => Min(Max(value, min), max);

    /// <inheritdoc cref="INumber{TSelf}.Max(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 Max(int2 a, int2 b) => new(int.Max(a.X, b.X), int.Max(a.Y, b.Y));

    /// <inheritdoc cref="INumber{TSelf}.Min(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 Min(int2 a, int2 b) => new(int.Min(a.X, b.X), int.Min(a.Y, b.Y));

    /// <inheritdoc cref="INumber{TSelf}.MaxNumber(TSelf, TSelf)" />
    static int2 INumber<int2>.MaxNumber(int2 a, int2 b) => Max(a, b);

    /// <inheritdoc cref="INumber{TSelf}.MinNumber(TSelf, TSelf)" />
    static int2 INumber<int2>.MinNumber(int2 a, int2 b) => Min(a, b);

    /// <inheritdoc cref="INumber{TSelf}.CopySign(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 CopySign(int2 value, int2 sign) => new(int.CopySign(value.X, sign.X), int.CopySign(value.Y, sign.Y));

    /// <inheritdoc cref="INumber{TSelf}.ClampNative(TSelf, TSelf, TSelf)" />
    static int2 INumber<int2>.ClampNative(int2 value, int2 min, int2 max) => Clamp(value, min, max);

    /// <inheritdoc cref="INumber{TSelf}.MaxNative(TSelf, TSelf)" />
    static int2 INumber<int2>.MaxNative(int2 a, int2 b) => Max(a, b);

    /// <inheritdoc cref="INumber{TSelf}.MinNative(TSelf, TSelf)" />
    static int2 INumber<int2>.MinNative(int2 a, int2 b) => Min(a, b);

    /// <summary>NOT SUPPORTED - there's no canonical order over integral vectors.</summary>
    /// <inheritdoc cref="INumber{TSelf}.Sign(TSelf)" />
    static int INumber<int2>.Sign(int2 value) => throw new System.NotSupportedException($"{nameof(int2)} has no scalar sign.");

    /// <inheritdoc cref="IModulusOperators{TSelf,TOther,TResult}.op_Modulus(TSelf, TOther)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int2 operator %(int2 a, int2 b) => new(a.X % b.X, a.Y % b.Y);
    #endregion


    #region IComparable
    /// <summary>NOT SUPPORTED - integral vectors have no total order.</summary>
    /// <inheritdoc cref="IComparable.CompareTo(object)" />
    int IComparable.CompareTo(object? obj) => throw new System.NotSupportedException($"{nameof(int2)} has no total order.");

    /// <summary>NOT SUPPORTED - integral vectors have no total order.</summary>
    /// <inheritdoc cref="IComparable{T}.CompareTo(T)" />
    int IComparable<int2>.CompareTo(int2 other) => throw new System.NotSupportedException($"{nameof(int2)} has no total order.");

    /// <summary>NOT SUPPORTED - integral vectors have no total order.</summary>
    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.op_LessThan(TSelf, TOther)" />
    static bool IComparisonOperators<int2, int2, bool>.operator <(int2 a, int2 b) => throw new System.NotSupportedException($"{nameof(int2)} has no total order."); 

    /// <summary>NOT SUPPORTED - integral vectors have no total order.</summary>
    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.op_LessThanOrEqual(TSelf, TOther)" />
    static bool IComparisonOperators<int2, int2, bool>.operator <=(int2 a, int2 b) => throw new System.NotSupportedException($"{nameof(int2)} has no total order.");

    /// <summary>NOT SUPPORTED - integral vectors have no total order.</summary>
    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThan(TSelf, TOther)" />
    static bool IComparisonOperators<int2, int2, bool>.operator >(int2 a, int2 b) => throw new System.NotSupportedException($"{nameof(int2)} has no total order.");

    /// <summary>NOT SUPPORTED - integral vectors have no total order.</summary>
    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThanOrEqual(TSelf, TOther)" />
    static bool IComparisonOperators<int2, int2, bool>.operator >=(int2 a, int2 b) => throw new System.NotSupportedException($"{nameof(int2)} has no total order.");

    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.op_LessThan(TSelf, TOther)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator <(int2 a, int2 b) => new((a.X < b.X), (a.Y < b.Y));

    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.op_LessThanOrEqual(TSelf, TOther)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator <=(int2 a, int2 b) => new((a.X <= b.X), (a.Y <= b.Y));

    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThan(TSelf, TOther)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator >(int2 a, int2 b) => new((a.X > b.X), (a.Y > b.Y));

    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThanOrEqual(TSelf, TOther)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator >=(int2 a, int2 b) => new((a.X >= b.X), (a.Y >= b.Y));
    #endregion


    #region IComposableVector
    /// <inheritdoc cref="IComposableVector{TSelf,TBoolSelf,T}.IsZero(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsZero(int2 value) => new(value.X == 0, value.Y == 0);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<int2>.IsZero(int2 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static int2 operator ++(int2 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static int2 operator --(int2 value) => value - One;
    #endregion


    #region IInteger: Parity / sign / zero
    /// <inheritdoc cref="IBinaryNumber{TSelf}.IsEvenInteger(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsEvenInteger(int2 value) => new(int.IsEvenInteger(value.X), int.IsEvenInteger(value.Y));

    /// <inheritdoc cref="IBinaryNumber{TSelf}.IsOddInteger(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsOddInteger(int2 value) => new(int.IsOddInteger(value.X), int.IsOddInteger(value.Y));

    /// <inheritdoc cref="INumberBase{TSelf}.IsNegative(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsNegative(int2 value) => new(int.IsNegative(value.X), int.IsNegative(value.Y));

    /// <inheritdoc cref="INumberBase{TSelf}.IsPositive(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsPositive(int2 value) => new(int.IsPositive(value.X), int.IsPositive(value.Y));

    /// <summary>The all-ones integral vector <c>(-1, -1)</c>.</summary>
    public static int2 NegativeOne => new(-1);
    #endregion


    #region IPackableVector
    /// <summary>
    /// Creates a vector by using the specified conversion function to convert each element
    /// in the specified vector.
    /// </summary>
    /// <param name="vector">The vector to convert.</param>
    /// <param name="elementConverter">The conversion function to use for each element.</param>
    /// <returns>The converted vector.</returns>
    public static int2 Unpack(in sbyte2 vector, System.Func<sbyte, int> elementConverter)
    {
        // VectorPack.Pack is called in both directions; the public Unpack or Pack name follows the
        // source type. Sources whose every value fits in int (sbyte, byte, short, ushort) are
        // exposed as Unpack. Sources that can hold values outside int range (uint, float, double)
        // are exposed as Pack.
        VectorPack.Pack(in vector, out int2 result, elementConverter);
        return result;
    }

    /// <inheritdoc cref="Unpack(in sbyte2, System.Func{sbyte, int})"/>
    public static int2 Unpack(in byte2 vector, System.Func<byte, int> elementConverter)
    {
        // Every byte value fits in int; elementConverter alone decides how each component maps.
        VectorPack.Pack(in vector, out int2 result, elementConverter);
        return result;
    }

    /// <inheritdoc cref="Unpack(in sbyte2, System.Func{sbyte, int})"/>
    public static int2 Unpack(in short2 vector, System.Func<short, int> elementConverter)
    {
        // Every short value fits in int; elementConverter alone decides how each component maps.
        VectorPack.Pack(in vector, out int2 result, elementConverter);
        return result;
    }

    /// <inheritdoc cref="Unpack(in sbyte2, System.Func{sbyte, int})"/>
    public static int2 Unpack(in ushort2 vector, System.Func<ushort, int> elementConverter)
    {
        // Every ushort value fits in int; elementConverter alone decides how each component maps.
        VectorPack.Pack(in vector, out int2 result, elementConverter);
        return result;
    }

    /// <inheritdoc cref="Unpack(in sbyte2, System.Func{sbyte, int})"/>
    public static int2 Pack(in uint2 vector, System.Func<uint, int> elementConverter)
    {
        // uint values above int.MaxValue cannot be represented directly. Their outcome is whatever
        // elementConverter returns; the mode-based overload selects that converter, defaulting to
        // Pack.IntegerMixed.Cast.
        VectorPack.Pack(in vector, out int2 result, elementConverter);
        return result;
    }

    /// <inheritdoc cref="Unpack(in sbyte2, System.Func{sbyte, int})"/>
    public static int2 Pack(in float2 vector, System.Func<float, int> elementConverter)
    {
        // NaN, infinities and values outside int range are handled entirely by elementConverter.
        // The mode-based overload defaults to Pack.Float.Truncate.
        VectorPack.Pack(in vector, out int2 result, elementConverter);
        return result;
    }

    /// <inheritdoc cref="Unpack(in sbyte2, System.Func{sbyte, int})"/>
    public static int2 Pack(in double2 vector, System.Func<double, int> elementConverter)
    {
        // Same rules as the float overload, applied to double components.
        VectorPack.Pack(in vector, out int2 result, elementConverter);
        return result;
    }

    /// <summary>
    /// Creates a vector by using the specified conversion mode to convert each element
    /// in the specified vector.
    /// </summary>
    /// <param name="vector">The vector to convert.</param>
    /// <param name="mode">The conversion mode to use for each element.</param>
    /// <returns>The converted vector.</returns>
    public static int2 Unpack(in sbyte2 vector, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast)
        => Unpack(in vector, PackUtils.SByte.ToInt(mode));

    /// <inheritdoc cref="Unpack(in sbyte2, Unpack.Integer)"/>
    public static int2 Unpack(in byte2 vector, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => Unpack(in vector, PackUtils.Byte.ToInt(mode));

    /// <inheritdoc cref="Unpack(in sbyte2, Unpack.Integer)"/>
    public static int2 Unpack(in short2 vector, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast)
        => Unpack(in vector, PackUtils.Short.ToInt(mode));

    /// <inheritdoc cref="Unpack(in sbyte2, Unpack.Integer)"/>
    public static int2 Unpack(in ushort2 vector, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => Unpack(in vector, PackUtils.UShort.ToInt(mode));

    /// <inheritdoc cref="Unpack(in sbyte2, Unpack.Integer)"/>
    public static int2 Pack(in uint2 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => Pack(in vector, PackUtils.UInt.ToInt(mode));

    /// <inheritdoc cref="Unpack(in sbyte2, Unpack.Integer)"/>
    public static int2 Pack(in float2 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => Pack(in vector, PackUtils.Float.ToInt(mode));

    /// <inheritdoc cref="Unpack(in sbyte2, Unpack.Integer)"/>
    public static int2 Pack(in double2 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => Pack(in vector, PackUtils.Double.ToInt(mode));

    /// <summary>
    /// Copies values from the specified span of vectors, converts them, and then writes them to
    /// the specified span of destination vectors.
    /// </summary>
    /// <param name="source">The span of vectors to convert.</param>
    /// <param name="destination">The span to write the converted vectors to.</param>
    /// <param name="elementConverter">The conversion function to use on each element.</param>
    public static void UnpackSpan(in System.ReadOnlySpan<sbyte2> source, System.Span<int2> destination, System.Func<sbyte, int> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <inheritdoc cref="UnpackSpan(in System.ReadOnlySpan{sbyte2}, System.Span{int2}, System.Func{sbyte, int})"/>
    public static void UnpackSpan(in System.ReadOnlySpan<byte2> source, System.Span<int2> destination, System.Func<byte, int> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <inheritdoc cref="UnpackSpan(in System.ReadOnlySpan{sbyte2}, System.Span{int2}, System.Func{sbyte, int})"/>
    public static void UnpackSpan(in System.ReadOnlySpan<short2> source, System.Span<int2> destination, System.Func<short, int> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <inheritdoc cref="UnpackSpan(in System.ReadOnlySpan{sbyte2}, System.Span{int2}, System.Func{sbyte, int})"/>
    public static void UnpackSpan(in System.ReadOnlySpan<ushort2> source, System.Span<int2> destination, System.Func<ushort, int> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <inheritdoc cref="UnpackSpan(in System.ReadOnlySpan{sbyte2}, System.Span{int2}, System.Func{sbyte, int})"/>
    public static void PackSpan(in System.ReadOnlySpan<uint2> source, System.Span<int2> destination, System.Func<uint, int> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <inheritdoc cref="UnpackSpan(in System.ReadOnlySpan{sbyte2}, System.Span{int2}, System.Func{sbyte, int})"/>
    public static void PackSpan(in System.ReadOnlySpan<float2> source, System.Span<int2> destination, System.Func<float, int> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <inheritdoc cref="UnpackSpan(in System.ReadOnlySpan{sbyte2}, System.Span{int2}, System.Func{sbyte, int})"/>
    public static void PackSpan(in System.ReadOnlySpan<double2> source, System.Span<int2> destination, System.Func<double, int> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <summary>
    /// Copies values from the specified span of vectors, converts them, and then writes them to
    /// the specified span of destination vectors.
    /// </summary>
    /// <param name="source">The span of vectors to convert.</param>
    /// <param name="destination">The span to write the converted vectors to.</param>
    /// <param name="mode">The conversion mode to use for each element.</param>
    public static void UnpackSpan(in System.ReadOnlySpan<sbyte2> source, System.Span<int2> destination, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast)
        => UnpackSpan(in source, destination, PackUtils.SByte.ToInt(mode));

    /// <inheritdoc cref="UnpackSpan(in System.ReadOnlySpan{sbyte2}, System.Span{int2}, Unpack.Integer)"/>
    public static void UnpackSpan(in System.ReadOnlySpan<byte2> source, System.Span<int2> destination, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => UnpackSpan(in source, destination, PackUtils.Byte.ToInt(mode));

    /// <inheritdoc cref="UnpackSpan(in System.ReadOnlySpan{sbyte2}, System.Span{int2}, Unpack.Integer)"/>
    public static void UnpackSpan(in System.ReadOnlySpan<short2> source, System.Span<int2> destination, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast)
        => UnpackSpan(in source, destination, PackUtils.Short.ToInt(mode));

    /// <inheritdoc cref="UnpackSpan(in System.ReadOnlySpan{sbyte2}, System.Span{int2}, Unpack.Integer)"/>
    public static void UnpackSpan(in System.ReadOnlySpan<ushort2> source, System.Span<int2> destination, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => UnpackSpan(in source, destination, PackUtils.UShort.ToInt(mode));

    /// <inheritdoc cref="UnpackSpan(in System.ReadOnlySpan{sbyte2}, System.Span{int2}, Unpack.Integer)"/>
    public static void PackSpan(in System.ReadOnlySpan<uint2> source, System.Span<int2> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => PackSpan(in source, destination, PackUtils.UInt.ToInt(mode));

    /// <inheritdoc cref="UnpackSpan(in System.ReadOnlySpan{sbyte2}, System.Span{int2}, Unpack.Integer)"/>
    public static void PackSpan(in System.ReadOnlySpan<float2> source, System.Span<int2> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => PackSpan(in source, destination, PackUtils.Float.ToInt(mode));

    /// <inheritdoc cref="UnpackSpan(in System.ReadOnlySpan{sbyte2}, System.Span{int2}, Unpack.Integer)"/>
    public static void PackSpan(in System.ReadOnlySpan<double2> source, System.Span<int2> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => PackSpan(in source, destination, PackUtils.Double.ToInt(mode));
    #endregion


    #region Swizzling
    /// <summary>Gets or sets the X and Y components of the vector.</summary>
    [XmlIgnore] public int2 XY { readonly get => this; set => this = value; }

    /// <summary>Gets or sets the Y and X components of the vector, in that order.</summary>
    [XmlIgnore] public int2 YX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X); set { Y = value.X; X = value.Y; } }

    /// <summary>Gets or sets the X component of the vector.</summary>
    [XmlIgnore] public int R { readonly get => X; set => X = value; }

    /// <summary>Gets or sets the Y component of the vector.</summary>
    [XmlIgnore] public int G { readonly get => Y; set => Y = value; }

    /// <summary>Gets or sets the X and Y components of the vector.</summary>
    [XmlIgnore] public int2 RG { readonly get => this; set => this = value; }

    /// <summary>Gets or sets the Y and X components of the vector, in that order.</summary>
    [XmlIgnore] public int2 GR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X); set { G = value.R; R = value.G; } }
    #endregion
}
