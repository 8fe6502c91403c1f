using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct long3 : IAdditiveIdentity<long3, long3>, IMultiplicativeIdentity<long3, long3>, INumberBase<long3>, INumber<long3>
{
    /// <inheritdoc cref="INumberBase{TSelf}.Zero" />
    public static long3 Zero => new(0);

    /// <inheritdoc cref="INumberBase{TSelf}.One" />
    public static long3 One => new(1);

    /// <summary>
    /// Zero is the additive identity for each component, so v + AdditiveIdentity equals v component
    /// by component.
    /// </summary>
    static long3 IAdditiveIdentity<long3, long3>.AdditiveIdentity => Zero;
    /// <summary>
    /// One is the multiplicative identity for each component, so v * MultiplicativeIdentity equals
    /// v under the component-wise operator *.
    /// </summary>
    static long3 IMultiplicativeIdentity<long3, long3>.MultiplicativeIdentity => One;

    /// <inheritdoc cref="INumberBase{TSelf}.Radix" />
    static int INumberBase<long3>.Radix => 2;

    /// <inheritdoc cref="INumberBase{TSelf}.Abs(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 Abs(long3 value) => new(WrappingAbs(value.X), WrappingAbs(value.Y), WrappingAbs(value.Z));

    /// <summary>
    /// Computes the absolute value of a signed integer, wrapping if the value is <see cref="long.MinValue"/>.
    /// </summary>
    static long WrappingAbs(long value) => value >= 0 ? value : -value;

    /// <inheritdoc cref="INumberBase{TSelf}.IsCanonical(TSelf)" />
    static bool INumberBase<long3>.IsCanonical(long3 value) => true;

    /// <inheritdoc cref="INumberBase{TSelf}.IsComplexNumber(TSelf)" />
    static bool INumberBase<long3>.IsComplexNumber(long3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsImaginaryNumber(TSelf)" />
    static bool INumberBase<long3>.IsImaginaryNumber(long3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsEvenInteger(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<long3>.IsEvenInteger(long3 value) => (value.X & 1) == 0 && (value.Y & 1) == 0 && (value.Z & 1) == 0;

    /// <inheritdoc cref="INumberBase{TSelf}.IsOddInteger(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<long3>.IsOddInteger(long3 value) => (value.X & 1) == 1 && (value.Y & 1) == 1 && (value.Z & 1) == 1;

    /// <inheritdoc cref="INumberBase{TSelf}.IsNegative(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<long3>.IsNegative(long3 value) => value.X < 0 && value.Y < 0 && value.Z < 0;

    /// <inheritdoc cref="INumberBase{TSelf}.IsPositive(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<long3>.IsPositive(long3 value) => value.X >= 0 && value.Y >= 0 && value.Z >= 0;

    /// <inheritdoc cref="INumberBase{TSelf}.IsFinite(TSelf)" />
    static bool INumberBase<long3>.IsFinite(long3 value) => true;

    /// <inheritdoc cref="INumberBase{TSelf}.IsInfinity(TSelf)" />
    static bool INumberBase<long3>.IsInfinity(long3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsNegativeInfinity(TSelf)" />
    static bool INumberBase<long3>.IsNegativeInfinity(long3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsPositiveInfinity(TSelf)" />
    static bool INumberBase<long3>.IsPositiveInfinity(long3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsInteger(TSelf)" />
    static bool INumberBase<long3>.IsInteger(long3 value) => true;

    /// <inheritdoc cref="INumberBase{TSelf}.IsRealNumber(TSelf)" />
    static bool INumberBase<long3>.IsRealNumber(long3 value) => true;

    /// <inheritdoc cref="INumberBase{TSelf}.IsNaN(TSelf)" />
    static bool INumberBase<long3>.IsNaN(long3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsNormal(TSelf)" />
    static bool INumberBase<long3>.IsNormal(long3 value) => value.X != 0 && value.Y != 0 && value.Z != 0;

    /// <inheritdoc cref="INumberBase{TSelf}.IsSubnormal(TSelf)" />
    static bool INumberBase<long3>.IsSubnormal(long3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.MaxMagnitude(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 MaxMagnitude(long3 a, long3 b) => new(long.MaxMagnitude(a.X, b.X), long.MaxMagnitude(a.Y, b.Y), long.MaxMagnitude(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.MaxMagnitudeNumber(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 MaxMagnitudeNumber(long3 a, long3 b) => new(long.MaxMagnitude(a.X, b.X), long.MaxMagnitude(a.Y, b.Y), long.MaxMagnitude(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.MinMagnitude(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 MinMagnitude(long3 a, long3 b) => new(long.MinMagnitude(a.X, b.X), long.MinMagnitude(a.Y, b.Y), long.MinMagnitude(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.MinMagnitudeNumber(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 MinMagnitudeNumber(long3 a, long3 b) => new(long.MinMagnitude(a.X, b.X), long.MinMagnitude(a.Y, b.Y), long.MinMagnitude(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.Negate(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 Negate(long3 value) => -value;

    /// <summary>Computes the result of adding <paramref name="a" /> and <paramref name="b" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 operator +(long3 a, long3 b) => new(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

    /// <summary>Computes the result of subtracting <paramref name="b" /> from <paramref name="a" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 operator -(long3 a, long3 b) => new(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

    /// <summary>Computes the result of multiplying <paramref name="a" /> by <paramref name="b" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 operator *(long3 a, long3 b) => new(a.X * b.X, a.Y * b.Y, a.Z * b.Z);

    /// <summary>Computes the result of dividing <paramref name="a" /> by <paramref name="b" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 operator /(long3 a, long3 b) => new(a.X / b.X, a.Y / b.Y, a.Z / b.Z);

    /// <summary>Computes the unary negation of a value.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 operator -(long3 a) => new(-a.X, -a.Y, -a.Z);

    /// <summary>Returns the value of the <paramref name="a" /> operand (the sign of the operand is unchanged).</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 operator +(long3 a) => a;

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertFromChecked{TOther}(TOther, out TSelf)" />
    static bool INumberBase<long3>.TryConvertFromChecked<TOther>(TOther value, out long3 result) => NumberConversion.TryConvertFrom<long3, long, TOther, NumberConversion.Checked>(value, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertToChecked{TOther}(TSelf, out TOther)" />
    static bool INumberBase<long3>.TryConvertToChecked<TOther>(long3 value, [MaybeNullWhen(false)] out TOther result)
    {
        // This always returns false with a default result. The only conversions the shown code
        // performs run from another type into long3, through NumberConversion.
        result = default;
        return false;
    }

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertFromSaturating{TOther}(TOther, out TSelf)" />
    static bool INumberBase<long3>.TryConvertFromSaturating<TOther>(TOther value, out long3 result) => NumberConversion.TryConvertFrom<long3, long, TOther, NumberConversion.Saturating>(value, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertToSaturating{TOther}(TSelf, out TOther)" />
    static bool INumberBase<long3>.TryConvertToSaturating<TOther>(long3 value, [MaybeNullWhen(false)] out TOther result)
    {
        // As with the checked variant, this always returns false and leaves result at its default
        // value.
        result = default;
        return false;
    }

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertFromTruncating{TOther}(TOther, out TSelf)" />
    static bool INumberBase<long3>.TryConvertFromTruncating<TOther>(TOther value, out long3 result) => NumberConversion.TryConvertFrom<long3, long, TOther, NumberConversion.Truncating>(value, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertToTruncating{TOther}(TSelf, out TOther)" />
    static bool INumberBase<long3>.TryConvertToTruncating<TOther>(long3 value, [MaybeNullWhen(false)] out TOther result)
    {
        // As with the checked variant, this always returns false and leaves result at its default
        // value.
        result = default;
        return false;
    }

    /// <inheritdoc cref="IMultiplyOperators{TSelf, TOther, TResult}.op_Multiply(TSelf, TOther)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 Multiply(long a, long3 b) => a * b;

    /// <summary>Computes the result of multiplying <paramref name="a" /> by <paramref name="b" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 operator *(long3 a, long b) => new(a.X * b, a.Y * b, a.Z * b);

    /// <summary>Computes the result of dividing <paramref name="a" /> by <paramref name="b" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 operator /(long3 a, long b) => new(a.X / b, a.Y / b, a.Z / b);

    /// <summary>Computes the result of multiplying <paramref name="a" /> by <paramref name="b" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 operator *(long a, long3 b) => new(a * b.X, a * b.Y, a * b.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.Clamp(TSelf, TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 Clamp(long3 value, long3 min, long3 max) => Min(Max(value, min), max);

    /// <inheritdoc cref="INumberBase{TSelf}.Max(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 Max(long3 a, long3 b) => new(long.Max(a.X, b.X), long.Max(a.Y, b.Y), long.Max(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.Min(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 Min(long3 a, long3 b) => new(long.Min(a.X, b.X), long.Min(a.Y, b.Y), long.Min(a.Z, b.Z));

    /// <inheritdoc cref="INumber{TSelf}.MaxNumber(TSelf, TSelf)" />
    static long3 INumber<long3>.MaxNumber(long3 a, long3 b) => Max(a, b);

    /// <inheritdoc cref="INumber{TSelf}.MinNumber(TSelf, TSelf)" />
    static long3 INumber<long3>.MinNumber(long3 a, long3 b) => Min(a, b);

    /// <inheritdoc cref="INumber{TSelf}.CopySign(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 CopySign(long3 value, long3 sign) => new(long.CopySign(value.X, sign.X), long.CopySign(value.Y, sign.Y), long.CopySign(value.Z, sign.Z));

    /// <inheritdoc cref="INumber{TSelf}.ClampNative(TSelf, TSelf, TSelf)" />
    static long3 INumber<long3>.ClampNative(long3 value, long3 min, long3 max) => Clamp(value, min, max);

    /// <inheritdoc cref="INumber{TSelf}.MaxNative(TSelf, TSelf)" />
    static long3 INumber<long3>.MaxNative(long3 a, long3 b) => Max(a, b);

    /// <inheritdoc cref="INumber{TSelf}.MinNative(TSelf, TSelf)" />
    static long3 INumber<long3>.MinNative(long3 a, long3 b) => Min(a, b);

    /// <inheritdoc cref="INumber{TSelf}.Sign(TSelf)" />
    static int INumber<long3>.Sign(long3 value) => throw new NotSupportedException("long3 has no scalar sign.");

    /// <summary>Computes the modulus of <paramref name="a" /> by <paramref name="b" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 operator %(long3 a, long3 b) => new(a.X % b.X, a.Y % b.Y, a.Z % b.Z);

    /// <inheritdoc cref="IComparable.CompareTo(object?)" />
    int IComparable.CompareTo(object? obj) => throw new NotSupportedException("long3 has no total order.");

    /// <inheritdoc cref="IComparable{T}.CompareTo(T)" />
    int IComparable<long3>.CompareTo(long3 other) => throw new NotSupportedException("long3 has no total order.");

    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.op_LessThan(TSelf, TOther)" />
    static bool IComparisonOperators<long3, long3, bool>.operator <(long3 a, long3 b) => throw new NotSupportedException("long3 has no total order.");

    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.op_LessThanOrEqual(TSelf, TOther)" />
    static bool IComparisonOperators<long3, long3, bool>.operator <=(long3 a, long3 b) => throw new NotSupportedException("long3 has no total order.");

    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThan(TSelf, TOther)" />
    static bool IComparisonOperators<long3, long3, bool>.operator >(long3 a, long3 b) => throw new NotSupportedException("long3 has no total order.");

    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThanOrEqual(TSelf, TOther)" />
    static bool IComparisonOperators<long3, long3, bool>.operator >=(long3 a, long3 b) => throw new NotSupportedException("long3 has no total order.");

    /// <summary>Compares two vectors disregarding Infinities and NaN.</summary>
    /// <param name="a">Vector to compare to disregarding Infinities and NaN.</param>
    /// <param name="b">Vector to compare to disregarding Infinities and NaN.</param>
    /// <returns>
    /// The result of comparing the two vectors with <c>&lt;</c>.
    /// example: Vector2(NaN, 1) &lt; Vector2(0, 2) = x: false y: true
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator <(long3 a, long3 b) => new((a.X < b.X), (a.Y < b.Y), (a.Z < b.Z));


    /// <summary>Compares two vectors disregarding Infinities and NaN.</summary>
    /// <param name="a">Vector to compare to disregarding Infinities and NaN.</param>
    /// <param name="b">Vector to compare to disregarding Infinities and NaN.</param>
    /// <returns>
    /// The result of comparing the two vectors with <c>&lt;=</c>.
    /// example: Vector2(NaN, 1) &lt;= Vector2(0, 2) = x: false y: true
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator <=(long3 a, long3 b) => new((a.X <= b.X), (a.Y <= b.Y), (a.Z <= b.Z));


    /// <summary>Compares two vectors disregarding Infinities and NaN.</summary>
    /// <param name="a">Vector to compare to disregarding Infinities and NaN.</param>
    /// <param name="b">Vector to compare to disregarding Infinities and NaN.</param>
    /// <returns>
    /// The result of comparing the two vectors with <c>&gt;</c>.
    /// example: Vector2(NaN, 1) &gt; Vector2(0, 2) = x: true y: false
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator >(long3 a, long3 b) => new((a.X > b.X), (a.Y > b.Y), (a.Z > b.Z));


    /// <summary>Compares two vectors disregarding Infinities and NaN.</summary>
    /// <param name="a">Vector to compare to disregarding Infinities and NaN.</param>
    /// <param name="b">Vector to compare to disregarding Infinities and NaN.</param>
    /// <returns>
    /// The result of comparing the two vectors with <c>&gt;=</c>.
    /// example: Vector2(NaN, 1) &gt;= Vector2(0, 2) = x: true y: false
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator >=(long3 a, long3 b) => new((a.X >= b.X), (a.Y >= b.Y), (a.Z >= b.Z));


    /// <summary>
    /// Gives a component-wise comparison of <c>value == 0</c>.
    /// </summary>
    /// <param name="value">The value to compare to zero.</param>
    /// <returns>The result of comparing the value vector to zero.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsZero(long3 value) => new(value.X == 0, value.Y == 0, value.Z == 0);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<long3>.IsZero(long3 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static long3 operator ++(long3 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static long3 operator --(long3 value) => value - One;

    /// <summary>
    /// Gives a component-wise comparison of <see cref="long.IsEvenInteger"/>.
    /// </summary>
    /// <param name="value">The vector to compare to.</param>
    /// <returns>The result of comparing the vector for whether it is finite, is an integer, and is even.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsEvenInteger(long3 value) => new(long.IsEvenInteger(value.X), long.IsEvenInteger(value.Y), long.IsEvenInteger(value.Z));

    /// <summary>
    /// Gives a component-wise comparison of <see cref="long.IsOddInteger"/>.
    /// </summary>
    /// <param name="value">The vector to compare to.</param>
    /// <returns>The result of comparing the vector for whether it is finite, is an integer, and is odd.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsOddInteger(long3 value) => new(long.IsOddInteger(value.X), long.IsOddInteger(value.Y), long.IsOddInteger(value.Z));

    /// <summary>
    /// Gives a component-wise comparison of <see cref="long.IsNegative"/>.
    /// </summary>
    /// <param name="value">The vector to compare to.</param>
    /// <returns>The result of comparing the vector for whether it is negative.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsNegative(long3 value) => new(long.IsNegative(value.X), long.IsNegative(value.Y), long.IsNegative(value.Z));

    /// <summary>
    /// Gives a component-wise comparison of <see cref="long.IsPositive"/>.
    /// </summary>
    /// <param name="value">The vector to compare to.</param>
    /// <returns>The result of comparing the vector for whether it is positive.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsPositive(long3 value) => new(long.IsPositive(value.X), long.IsPositive(value.Y), long.IsPositive(value.Z));
}
