using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct double4
{
    /// <summary>Gets a vector whose components are all zero.</summary>
    public static double4 Zero => new(0d);

    /// <summary>Gets a vector whose components are all one.</summary>
    public static double4 One => new(1d);

    /// <summary>Returns the additive identity vector, <see cref="double4.Zero" />.</summary>
    static double4 IAdditiveIdentity<double4, double4>.AdditiveIdentity => Zero;

    /// <summary>Returns the multiplicative identity vector, <see cref="double4.One" />.</summary>
    static double4 IMultiplicativeIdentity<double4, double4>.MultiplicativeIdentity => One;

    /// <summary>Gets <c>2</c>, indicating that <see cref="double4"/> computations are performed in binary.</summary>
    static int INumberBase<double4>.Radix => 2;

    /// <summary>Returns a new vector whose elements are the absolute values of the given vector's elements.</summary>
    /// <param name="value">The source vector.</param>
    /// <returns>The absolute value vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Abs(double4 value) => new(double.Abs(value.X), double.Abs(value.Y), double.Abs(value.Z), double.Abs(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector has a canonical representation.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Always <see langword="true" />.</returns>
    static bool INumberBase<double4>.IsCanonical(double4 value) => true;

    /// <summary>Returns a value that indicates whether a vector is complex.</summary>
    static bool INumberBase<double4>.IsComplexNumber(double4 value) => false;

    /// <summary>Returns a value that indicates whether specified vector is imaginary.</summary>
    static bool INumberBase<double4>.IsImaginaryNumber(double4 value) => false;

    /// <summary>Returns a value that indicates whether all of the vector's components are even integers.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are even integers; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<double4>.IsEvenInteger(double4 value) => double.IsEvenInteger(value.X) && double.IsEvenInteger(value.Y) && double.IsEvenInteger(value.Z) && double.IsEvenInteger(value.W);

    /// <summary>Returns a value that indicates whether all of the vector's components are odd integers.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are odd integers; otherwise <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<double4>.IsOddInteger(double4 value) => double.IsOddInteger(value.X) && double.IsOddInteger(value.Y) && double.IsOddInteger(value.Z) && double.IsOddInteger(value.W);

    /// <summary>Returns a value that indicates whether all of the vector's components are negative.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are negative; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<double4>.IsNegative(double4 value) => double.IsNegative(value.X) && double.IsNegative(value.Y) && double.IsNegative(value.Z) && double.IsNegative(value.W);

    /// <summary>Returns a value that indicates whether all of the vector's components are positive.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are positive; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<double4>.IsPositive(double4 value) => double.IsPositive(value.X) && double.IsPositive(value.Y) && double.IsPositive(value.Z) && double.IsPositive(value.W);

    /// <summary>Returns a value that indicates whether all the vector's components are finite.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are finite; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<double4>.IsFinite(double4 value) => double.IsFinite(value.X) && double.IsFinite(value.Y) && double.IsFinite(value.Z) && double.IsFinite(value.W);

    /// <summary>Returns a value that indicates whether all the vector's components are positive or negative infinity.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are positive or negative infinity; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<double4>.IsInfinity(double4 value) => double.IsInfinity(value.X) && double.IsInfinity(value.Y) && double.IsInfinity(value.Z) && double.IsInfinity(value.W);

    /// <summary>Returns a value that indicates whether all the vector's components are negative infinity.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are negative infinity; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<double4>.IsNegativeInfinity(double4 value) => double.IsNegativeInfinity(value.X) && double.IsNegativeInfinity(value.Y) && double.IsNegativeInfinity(value.Z) && double.IsNegativeInfinity(value.W);

    /// <summary>Returns a value that indicates whether all the vector's components are positive infinity.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are positive infinity; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<double4>.IsPositiveInfinity(double4 value) => double.IsPositiveInfinity(value.X) && double.IsPositiveInfinity(value.Y) && double.IsPositiveInfinity(value.Z) && double.IsPositiveInfinity(value.W);

    /// <summary>Returns a value that indicates whether the all components of a specified vector represent integral values.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if components of <paramref name="value" /> are integral; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<double4>.IsInteger(double4 value) => double.IsInteger(value.X) && double.IsInteger(value.Y) && double.IsInteger(value.Z) && double.IsInteger(value.W);

    /// <summary>Returns a value that indicates whether all the components of a specified vector represent real numbers.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if the components of <paramref name="value" /> are real numbers; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<double4>.IsRealNumber(double4 value) => double.IsRealNumber(value.X) && double.IsRealNumber(value.Y) && double.IsRealNumber(value.Z) && double.IsRealNumber(value.W);

    /// <summary>Returns a value that indicates whether any component of a specified vector does not represent a number.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if any component of <paramref name="value" /> is <see cref="double.NaN">NaN</see>; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<double4>.IsNaN(double4 value) => double.IsNaN(value.X) || double.IsNaN(value.Y) || double.IsNaN(value.Z) || double.IsNaN(value.W);

    /// <summary>Returns a value that indicates whether all the components of a specified vector are normal.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are normal; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<double4>.IsNormal(double4 value) => double.IsNormal(value.X) && double.IsNormal(value.Y) && double.IsNormal(value.Z) && double.IsNormal(value.W);

    /// <summary>Returns a value that indicates whether all the components of a specified vector are subnormal.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are subnormal; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<double4>.IsSubnormal(double4 value) => double.IsSubnormal(value.X) && double.IsSubnormal(value.Y) && double.IsSubnormal(value.Z) && double.IsSubnormal(value.W);

    /// <summary>Compares the components of specified vectors to determine which has a greater magnitude.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>A vector whose components are those of <c>a</c> or <c>b</c>, whichever has the greater magnitude.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 MaxMagnitude(double4 a, double4 b) => new(double.MaxMagnitude(a.X, b.X), double.MaxMagnitude(a.Y, b.Y), double.MaxMagnitude(a.Z, b.Z), double.MaxMagnitude(a.W, b.W));

    /// <summary>Compares the components of specified vectors to determine which has the greater magnitude, and returns the following per component:
    /// <list type="bullet">
    /// <item><description>The other value if one of the values is NaN.</description></item>
    /// <item><description>The value that has the greater magnitude.</description></item>
    /// </list>
    /// </summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>A vector whose components are those of <c>a</c> or <c>b</c>, whichever has the greater magnitude.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 MaxMagnitudeNumber(double4 a, double4 b) => new(double.MaxMagnitudeNumber(a.X, b.X), double.MaxMagnitudeNumber(a.Y, b.Y), double.MaxMagnitudeNumber(a.Z, b.Z), double.MaxMagnitudeNumber(a.W, b.W));

    /// <summary>Compares the components of specified vectors to determine which has a lower magnitude.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>A vector whose components are those of <c>a</c> or <c>b</c>, whichever has a lower magnitude.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 MinMagnitude(double4 a, double4 b) => new(double.MinMagnitude(a.X, b.X), double.MinMagnitude(a.Y, b.Y), double.MinMagnitude(a.Z, b.Z), double.MinMagnitude(a.W, b.W));

    /// <summary>Compares the components of specified vectors to determine which has a lower magnitude, and returns the following per component:
    /// <list type="bullet">
    /// <item><description>The other value if one of the values is NaN.</description></item>
    /// <item><description>The value that has the lower magnitude.</description></item>
    /// </list>
    /// </summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>A vector whose components are those of <c>a</c> or <c>b</c>, whichever has the lower magnitude.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 MinMagnitudeNumber(double4 a, double4 b) => new(double.MinMagnitudeNumber(a.X, b.X), double.MinMagnitudeNumber(a.Y, b.Y), double.MinMagnitudeNumber(a.Z, b.Z), double.MinMagnitudeNumber(a.W, b.W));

    /// <summary>Tries to convert a value to a vector instance.</summary>
    /// <typeparam name="TOther">The type of <paramref name="value" />.</typeparam>
    /// <param name="value">The value that is converted.</param>
    /// <param name="result">When this method returns, contains the vector that equivalent to value.</param>
    /// <returns><see langword="true" /> if the conversion succeeded; otherwise, <see langword="false" />.</returns>
    static bool INumberBase<double4>.TryConvertFromChecked<TOther>(TOther value, [MaybeNullWhen(false)] out double4 result)
        => NumberConversion.TryConvertFrom<double4, double, TOther, NumberConversion.Checked>(value, out result);

    /// <summary>Tries to convert an instance to another type; vectors cannot be converted, so this always fails.</summary>
    /// <typeparam name="TOther">The target type to cast the instance to.</typeparam>
    /// <param name="value">The vector that is converted.</param>
    /// <param name="result">When this method returns, contains the default value of <typeparamref name="TOther"/>.</param>
    /// <returns>Always <see langword="false" />.</returns>
    static bool INumberBase<double4>.TryConvertToChecked<TOther>(double4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    /// <summary>Tries to convert a value to a vector instance, saturating any values that are outside the range of the target type.</summary>
    /// <typeparam name="TOther">The type of <paramref name="value" />.</typeparam>
    /// <param name="value">The value that is converted.</param>
    /// <param name="result">When this method returns, contains the vector that equivalent to value.</param>
    /// <returns><see langword="true" /> if the conversion succeeded; otherwise, <see langword="false" />.</returns>
    static bool INumberBase<double4>.TryConvertFromSaturating<TOther>(TOther value, out double4 result)
        => NumberConversion.TryConvertFrom<double4, double, TOther, NumberConversion.Saturating>(value, out result);

    /// <summary>Tries to convert an instance to another type; vectors cannot be converted, so this always fails.</summary>
    /// <typeparam name="TOther">The target type to cast the instance to.</typeparam>
    /// <param name="value">The vector that is converted.</param>
    /// <param name="result">When this method returns, contains the default value of <typeparamref name="TOther"/>.</param>
    /// <returns>Always <see langword="false" />.</returns>
    static bool INumberBase<double4>.TryConvertToSaturating<TOther>(double4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    /// <summary>Tries to convert a value to a vector instance, truncating any values that are outside the range of the target type.</summary>
    /// <typeparam name="TOther">The type of <paramref name="value" />.</typeparam>
    /// <param name="value">The value that is converted.</param>
    /// <param name="result">When this method returns, contains the vector that equivalent to value.</param>
    /// <returns><see langword="true" /> if the conversion succeeded; otherwise, <see langword="false" />.</returns>
    static bool INumberBase<double4>.TryConvertFromTruncating<TOther>(TOther value, out double4 result)
        => NumberConversion.TryConvertFrom<double4, double, TOther, NumberConversion.Truncating>(value, out result);

    /// <summary>Tries to convert an instance to another type; vectors cannot be converted, so this always fails.</summary>
    /// <typeparam name="TOther">The target type to cast the instance to.</typeparam>
    /// <param name="value">The vector that is converted.</param>
    /// <param name="result">When this method returns, contains the default value of <typeparamref name="TOther"/>.</param>
    /// <returns>Always <see langword="false" />.</returns>
    static bool INumberBase<double4>.TryConvertToTruncating<TOther>(double4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }
}
