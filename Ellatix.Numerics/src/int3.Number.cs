using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct int3 : IAdditiveIdentity<int3, int3>, IMultiplicativeIdentity<int3, int3>, INumberBase<int3>, INumber<int3>
{
    /// <inheritdoc cref="INumberBase{TSelf}.Zero" />
    public static int3 Zero => new(0);

    /// <inheritdoc cref="INumberBase{TSelf}.One" />
    public static int3 One => new(1);

    /// <summary>
    /// Zero is the additive identity for each component, so v + AdditiveIdentity equals v component
    /// by component.
    /// </summary>
    static int3 IAdditiveIdentity<int3, int3>.AdditiveIdentity => Zero;
    /// <summary>
    /// One is the multiplicative identity for each component, so v * MultiplicativeIdentity equals
    /// v under the component-wise operator *.
    /// </summary>
    static int3 IMultiplicativeIdentity<int3, int3>.MultiplicativeIdentity => One;

    /// <inheritdoc cref="INumberBase{TSelf}.Radix" />
    static int INumberBase<int3>.Radix => 2;

    /// <inheritdoc cref="INumberBase{TSelf}.Abs(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 Abs(int3 value) => new(WrappingAbs(value.X), WrappingAbs(value.Y), WrappingAbs(value.Z));

    /// <summary>
    /// Computes the absolute value of a signed integer, wrapping if the value is <see cref="int.MinValue"/>.
    /// </summary>
    static int WrappingAbs(int value) => value >= 0 ? value : -value;

    /// <inheritdoc cref="INumberBase{TSelf}.IsCanonical(TSelf)" />
    static bool INumberBase<int3>.IsCanonical(int3 value) => true;

    /// <inheritdoc cref="INumberBase{TSelf}.IsComplexNumber(TSelf)" />
    static bool INumberBase<int3>.IsComplexNumber(int3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsImaginaryNumber(TSelf)" />
    static bool INumberBase<int3>.IsImaginaryNumber(int3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsEvenInteger(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<int3>.IsEvenInteger(int3 value) => (value.X & 1) == 0 && (value.Y & 1) == 0 && (value.Z & 1) == 0;

    /// <inheritdoc cref="INumberBase{TSelf}.IsOddInteger(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<int3>.IsOddInteger(int3 value) => (value.X & 1) == 1 && (value.Y & 1) == 1 && (value.Z & 1) == 1;

    /// <inheritdoc cref="INumberBase{TSelf}.IsNegative(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<int3>.IsNegative(int3 value) => value.X < 0 && value.Y < 0 && value.Z < 0;

    /// <inheritdoc cref="INumberBase{TSelf}.IsPositive(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<int3>.IsPositive(int3 value) => value.X >= 0 && value.Y >= 0 && value.Z >= 0;

    /// <inheritdoc cref="INumberBase{TSelf}.IsFinite(TSelf)" />
    static bool INumberBase<int3>.IsFinite(int3 value) => true;

    /// <inheritdoc cref="INumberBase{TSelf}.IsInfinity(TSelf)" />
    static bool INumberBase<int3>.IsInfinity(int3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsNegativeInfinity(TSelf)" />
    static bool INumberBase<int3>.IsNegativeInfinity(int3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsPositiveInfinity(TSelf)" />
    static bool INumberBase<int3>.IsPositiveInfinity(int3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsInteger(TSelf)" />
    static bool INumberBase<int3>.IsInteger(int3 value) => true;

    /// <inheritdoc cref="INumberBase{TSelf}.IsRealNumber(TSelf)" />
    static bool INumberBase<int3>.IsRealNumber(int3 value) => true;

    /// <inheritdoc cref="INumberBase{TSelf}.IsNaN(TSelf)" />
    static bool INumberBase<int3>.IsNaN(int3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsNormal(TSelf)" />
    static bool INumberBase<int3>.IsNormal(int3 value) => value.X != 0 && value.Y != 0 && value.Z != 0;

    /// <inheritdoc cref="INumberBase{TSelf}.IsSubnormal(TSelf)" />
    static bool INumberBase<int3>.IsSubnormal(int3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.MaxMagnitude(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 MaxMagnitude(int3 a, int3 b) => new(int.MaxMagnitude(a.X, b.X), int.MaxMagnitude(a.Y, b.Y), int.MaxMagnitude(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.MaxMagnitudeNumber(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 MaxMagnitudeNumber(int3 a, int3 b) => new(int.MaxMagnitude(a.X, b.X), int.MaxMagnitude(a.Y, b.Y), int.MaxMagnitude(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.MinMagnitude(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 MinMagnitude(int3 a, int3 b) => new(int.MinMagnitude(a.X, b.X), int.MinMagnitude(a.Y, b.Y), int.MinMagnitude(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.MinMagnitudeNumber(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 MinMagnitudeNumber(int3 a, int3 b) => new(int.MinMagnitude(a.X, b.X), int.MinMagnitude(a.Y, b.Y), int.MinMagnitude(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.Negate(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 Negate(int3 value) => -value;

    /// <summary>Computes the result of adding <paramref name="a" /> and <paramref name="b" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 operator +(int3 a, int3 b) => new(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

    /// <summary>Computes the result of subtracting <paramref name="b" /> from <paramref name="a" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 operator -(int3 a, int3 b) => new(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

    /// <summary>Computes the result of multiplying <paramref name="a" /> by <paramref name="b" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 operator *(int3 a, int3 b) => new(a.X * b.X, a.Y * b.Y, a.Z * b.Z);

    /// <summary>Computes the result of dividing <paramref name="a" /> by <paramref name="b" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 operator /(int3 a, int3 b) => new(a.X / b.X, a.Y / b.Y, a.Z / b.Z);

    /// <summary>Computes the unary negation of a value.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 operator -(int3 a) => new(-a.X, -a.Y, -a.Z);

    /// <summary>Returns the value of the <paramref name="a" /> operand (the sign of the operand is unchanged).</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 operator +(int3 a) => a;

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertFromChecked{TOther}(TOther, out TSelf)" />
    static bool INumberBase<int3>.TryConvertFromChecked<TOther>(TOther value, out int3 result) => NumberConversion.TryConvertFrom<int3, int, TOther, NumberConversion.Checked>(value, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertToChecked{TOther}(TSelf, out TOther)" />
    static bool INumberBase<int3>.TryConvertToChecked<TOther>(int3 value, [MaybeNullWhen(false)] out TOther result)
    {
        // This always returns false with a default result. The only conversions the shown code
        // performs run from another type into int3, through NumberConversion.
        result = default;
        return false;
    }

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertFromSaturating{TOther}(TOther, out TSelf)" />
    static bool INumberBase<int3>.TryConvertFromSaturating<TOther>(TOther value, out int3 result) => NumberConversion.TryConvertFrom<int3, int, TOther, NumberConversion.Saturating>(value, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertToSaturating{TOther}(TSelf, out TOther)" />
    static bool INumberBase<int3>.TryConvertToSaturating<TOther>(int3 value, [MaybeNullWhen(false)] out TOther result)
    {
        // As with the checked variant, this always returns false and leaves result at its default
        // value.
        result = default;
        return false;
    }

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertFromTruncating{TOther}(TOther, out TSelf)" />
    static bool INumberBase<int3>.TryConvertFromTruncating<TOther>(TOther value, out int3 result) => NumberConversion.TryConvertFrom<int3, int, TOther, NumberConversion.Truncating>(value, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertToTruncating{TOther}(TSelf, out TOther)" />
    static bool INumberBase<int3>.TryConvertToTruncating<TOther>(int3 value, [MaybeNullWhen(false)] out TOther result)
    {
        // As with the checked variant, this always returns false and leaves result at its default
        // value.
        result = default;
        return false;
    }

    /// <inheritdoc cref="IMultiplyOperators{TSelf, TOther, TResult}.op_Multiply(TSelf, TOther)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 Multiply(int a, int3 b) => a * b;

    /// <summary>Computes the result of multiplying <paramref name="a" /> by <paramref name="b" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 operator *(int3 a, int b) => new(a.X * b, a.Y * b, a.Z * b);

    /// <summary>Computes the result of dividing <paramref name="a" /> by <paramref name="b" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 operator /(int3 a, int b) => new(a.X / b, a.Y / b, a.Z / b);

    /// <summary>Computes the result of multiplying <paramref name="a" /> by <paramref name="b" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 operator *(int a, int3 b) => new(a * b.X, a * b.Y, a * b.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.Clamp(TSelf, TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 Clamp(int3 value, int3 min, int3 max) => Min(Max(value, min), max);

    /// <inheritdoc cref="INumberBase{TSelf}.Max(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 Max(int3 a, int3 b) => new(int.Max(a.X, b.X), int.Max(a.Y, b.Y), int.Max(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.Min(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 Min(int3 a, int3 b) => new(int.Min(a.X, b.X), int.Min(a.Y, b.Y), int.Min(a.Z, b.Z));

    /// <inheritdoc cref="INumber{TSelf}.MaxNumber(TSelf, TSelf)" />
    static int3 INumber<int3>.MaxNumber(int3 a, int3 b) => Max(a, b);

    /// <inheritdoc cref="INumber{TSelf}.MinNumber(TSelf, TSelf)" />
    static int3 INumber<int3>.MinNumber(int3 a, int3 b) => Min(a, b);

    /// <inheritdoc cref="INumber{TSelf}.CopySign(TSelf, TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 CopySign(int3 value, int3 sign) => new(int.CopySign(value.X, sign.X), int.CopySign(value.Y, sign.Y), int.CopySign(value.Z, sign.Z));

    /// <inheritdoc cref="INumber{TSelf}.ClampNative(TSelf, TSelf, TSelf)" />
    static int3 INumber<int3>.ClampNative(int3 value, int3 min, int3 max) => Clamp(value, min, max);

    /// <inheritdoc cref="INumber{TSelf}.MaxNative(TSelf, TSelf)" />
    static int3 INumber<int3>.MaxNative(int3 a, int3 b) => Max(a, b);

    /// <inheritdoc cref="INumber{TSelf}.MinNative(TSelf, TSelf)" />
    static int3 INumber<int3>.MinNative(int3 a, int3 b) => Min(a, b);

    /// <inheritdoc cref="INumber{TSelf}.Sign(TSelf)" />
    static int INumber<int3>.Sign(int3 value) => throw new NotSupportedException("int3 has no scalar sign.");

    /// <summary>Computes the modulus of <paramref name="a" /> by <paramref name="b" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 operator %(int3 a, int3 b) => new(a.X % b.X, a.Y % b.Y, a.Z % b.Z);

    /// <inheritdoc cref="IComparable.CompareTo(object?)" />
    int IComparable.CompareTo(object? obj) => throw new NotSupportedException("int3 has no total order.");

    /// <inheritdoc cref="IComparable{T}.CompareTo(T)" />
    int IComparable<int3>.CompareTo(int3 other) => throw new NotSupportedException("int3 has no total order.");

    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.op_LessThan(TSelf, TOther)" />
    static bool IComparisonOperators<int3, int3, bool>.operator <(int3 a, int3 b) => throw new NotSupportedException("int3 has no total order.");

    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.op_LessThanOrEqual(TSelf, TOther)" />
    static bool IComparisonOperators<int3, int3, bool>.operator <=(int3 a, int3 b) => throw new NotSupportedException("int3 has no total order.");

    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThan(TSelf, TOther)" />
    static bool IComparisonOperators<int3, int3, bool>.operator >(int3 a, int3 b) => throw new NotSupportedException("int3 has no total order.");

    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThanOrEqual(TSelf, TOther)" />
    static bool IComparisonOperators<int3, int3, bool>.operator >=(int3 a, int3 b) => throw new NotSupportedException("int3 has no total order.");

    /// <summary>Compares two vectors disregarding Infinities and NaN.</summary>
    /// <param name="a">Vector to compare to disregarding Infinities and NaN.</param>
    /// <param name="b">Vector to compare to disregarding Infinities and NaN.</param>
    /// <returns>
    /// The result of comparing the two vectors with <c>&lt;</c>.
    /// example: Vector2(NaN, 1) &lt; Vector2(0, 2) = x: false y: true
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator <(int3 a, int3 b) => new((a.X < b.X), (a.Y < b.Y), (a.Z < b.Z));


    /// <summary>Compares two vectors disregarding Infinities and NaN.</summary>
    /// <param name="a">Vector to compare to disregarding Infinities and NaN.</param>
    /// <param name="b">Vector to compare to disregarding Infinities and NaN.</param>
    /// <returns>
    /// The result of comparing the two vectors with <c>&lt;=</c>.
    /// example: Vector2(NaN, 1) &lt;= Vector2(0, 2) = x: false y: true
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator <=(int3 a, int3 b) => new((a.X <= b.X), (a.Y <= b.Y), (a.Z <= b.Z));


    /// <summary>Compares two vectors disregarding Infinities and NaN.</summary>
    /// <param name="a">Vector to compare to disregarding Infinities and NaN.</param>
    /// <param name="b">Vector to compare to disregarding Infinities and NaN.</param>
    /// <returns>
    /// The result of comparing the two vectors with <c>&gt;</c>.
    /// example: Vector2(NaN, 1) &gt; Vector2(0, 2) = x: true y: false
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator >(int3 a, int3 b) => new((a.X > b.X), (a.Y > b.Y), (a.Z > b.Z));


    /// <summary>Compares two vectors disregarding Infinities and NaN.</summary>
    /// <param name="a">Vector to compare to disregarding Infinities and NaN.</param>
    /// <param name="b">Vector to compare to disregarding Infinities and NaN.</param>
    /// <returns>
    /// The result of comparing the two vectors with <c>&gt;=</c>.
    /// example: Vector2(NaN, 1) &gt;= Vector2(0, 2) = x: true y: false
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator >=(int3 a, int3 b) => new((a.X >= b.X), (a.Y >= b.Y), (a.Z >= b.Z));


    /// <summary>
    /// Gives a component-wise comparison of <c>value == 0</c>.
    /// </summary>
    /// <param name="value">The value to compare to zero.</param>
    /// <returns>The result of comparing the value vector to zero.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsZero(int3 value) => new(value.X == 0, value.Y == 0, value.Z == 0);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<int3>.IsZero(int3 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static int3 operator ++(int3 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static int3 operator --(int3 value) => value - One;

    /// <summary>
    /// Gives a component-wise comparison of <see cref="int.IsEvenInteger"/>.
    /// </summary>
    /// <param name="value">The vector to compare to.</param>
    /// <returns>The result of comparing the vector for whether it is finite, is an integer, and is even.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsEvenInteger(int3 value) => new(int.IsEvenInteger(value.X), int.IsEvenInteger(value.Y), int.IsEvenInteger(value.Z));

    /// <summary>
    /// Gives a component-wise comparison of <see cref="int.IsOddInteger"/>.
    /// </summary>
    /// <param name="value">The vector to compare to.</param>
    /// <returns>The result of comparing the vector for whether it is finite, is an integer, and is odd.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsOddInteger(int3 value) => new(int.IsOddInteger(value.X), int.IsOddInteger(value.Y), int.IsOddInteger(value.Z));

    /// <summary>
    /// Gives a component-wise comparison of <see cref="int.IsNegative"/>.
    /// </summary>
    /// <param name="value">The vector to compare to.</param>
    /// <returns>The result of comparing the vector for whether it is negative.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsNegative(int3 value) => new(int.IsNegative(value.X), int.IsNegative(value.Y), int.IsNegative(value.Z));

    /// <summary>
    /// Gives a component-wise comparison of <see cref="int.IsPositive"/>.
    /// </summary>
    /// <param name="value">The vector to compare to.</param>
    /// <returns>The result of comparing the vector for whether it is positive.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsPositive(int3 value) => new(int.IsPositive(value.X), int.IsPositive(value.Y), int.IsPositive(value.Z));
}
