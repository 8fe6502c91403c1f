using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float4
{
    /// <summary>Gets a vector whose components are all zero.</summary>
    public static float4 Zero => new(0f);

    /// <summary>Gets a vector whose components are all one.</summary>
    public static float4 One => new(1f);

    /// <summary>Returns the additive identity vector, <see cref="float4.Zero" />.</summary>
    static float4 IAdditiveIdentity<float4, float4>.AdditiveIdentity => Zero;

    /// <summary>Returns the multiplicative identity vector, <see cref="float4.One" />.</summary>
    static float4 IMultiplicativeIdentity<float4, float4>.MultiplicativeIdentity => One;

    /// <summary>Gets <c>2</c>, indicating that <see cref="float4"/> computations are performed in binary.</summary>
    static int INumberBase<float4>.Radix => 2;

    /// <summary>Returns a new vector whose elements are the absolute values of the given vector's elements.</summary>
    /// <param name="value">The source vector.</param>
    /// <returns>The absolute value vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Abs(float4 value) => new(float.Abs(value.X), float.Abs(value.Y), float.Abs(value.Z), float.Abs(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector has a canonical representation.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Always <see langword="true" />.</returns>
    static bool INumberBase<float4>.IsCanonical(float4 value) => true;

    /// <summary>Returns a value that indicates whether a vector is complex.</summary>
    static bool INumberBase<float4>.IsComplexNumber(float4 value) => false;

    /// <summary>Returns a value that indicates whether specified vector is imaginary.</summary>
    static bool INumberBase<float4>.IsImaginaryNumber(float4 value) => false;

    /// <summary>Returns a value that indicates whether all of the vector's components are even integers.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are even integers; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<float4>.IsEvenInteger(float4 value) => float.IsEvenInteger(value.X) && float.IsEvenInteger(value.Y) && float.IsEvenInteger(value.Z) && float.IsEvenInteger(value.W);

    /// <summary>Returns a value that indicates whether all of the vector's components are odd integers.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are odd integers; otherwise <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<float4>.IsOddInteger(float4 value) => float.IsOddInteger(value.X) && float.IsOddInteger(value.Y) && float.IsOddInteger(value.Z) && float.IsOddInteger(value.W);

    /// <summary>Returns a value that indicates whether all of the vector's components are negative.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are negative; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<float4>.IsNegative(float4 value) => float.IsNegative(value.X) && float.IsNegative(value.Y) && float.IsNegative(value.Z) && float.IsNegative(value.W);

    /// <summary>Returns a value that indicates whether all of the vector's components are positive.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are positive; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<float4>.IsPositive(float4 value) => float.IsPositive(value.X) && float.IsPositive(value.Y) && float.IsPositive(value.Z) && float.IsPositive(value.W);

    /// <summary>Returns a value that indicates whether all the vector's components are finite.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are finite; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<float4>.IsFinite(float4 value) => float.IsFinite(value.X) && float.IsFinite(value.Y) && float.IsFinite(value.Z) && float.IsFinite(value.W);

    /// <summary>Returns a value that indicates whether all the vector's components are positive or negative infinity.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are positive or negative infinity; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<float4>.IsInfinity(float4 value) => float.IsInfinity(value.X) && float.IsInfinity(value.Y) && float.IsInfinity(value.Z) && float.IsInfinity(value.W);

    /// <summary>Returns a value that indicates whether all the vector's components are negative infinity.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are negative infinity; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<float4>.IsNegativeInfinity(float4 value) => float.IsNegativeInfinity(value.X) && float.IsNegativeInfinity(value.Y) && float.IsNegativeInfinity(value.Z) && float.IsNegativeInfinity(value.W);

    /// <summary>Returns a value that indicates whether all the vector's components are positive infinity.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are positive infinity; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<float4>.IsPositiveInfinity(float4 value) => float.IsPositiveInfinity(value.X) && float.IsPositiveInfinity(value.Y) && float.IsPositiveInfinity(value.Z) && float.IsPositiveInfinity(value.W);

    /// <summary>Returns a value that indicates whether the all components of a specified vector represent integral values.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if components of <paramref name="value" /> are integral; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<float4>.IsInteger(float4 value) => float.IsInteger(value.X) && float.IsInteger(value.Y) && float.IsInteger(value.Z) && float.IsInteger(value.W);

    /// <summary>Returns a value that indicates whether all the components of a specified vector represent real numbers.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if the components of <paramref name="value" /> are real numbers; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<float4>.IsRealNumber(float4 value) => float.IsRealNumber(value.X) && float.IsRealNumber(value.Y) && float.IsRealNumber(value.Z) && float.IsRealNumber(value.W);

    /// <summary>Returns a value that indicates whether any component of a specified vector does not represent a number.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if any component of <paramref name="value" /> is <see cref="float.NaN">NaN</see>; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<float4>.IsNaN(float4 value) => float.IsNaN(value.X) || float.IsNaN(value.Y) || float.IsNaN(value.Z) || float.IsNaN(value.W);

    /// <summary>Returns a value that indicates whether all the components of a specified vector are normal.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are normal; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<float4>.IsNormal(float4 value) => float.IsNormal(value.X) && float.IsNormal(value.Y) && float.IsNormal(value.Z) && float.IsNormal(value.W);

    /// <summary>Returns a value that indicates whether all the components of a specified vector are subnormal.</summary>
    /// <param name="value">The vector.</param>
    /// <returns><see langword="true" /> if all components of <paramref name="value" /> are subnormal; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<float4>.IsSubnormal(float4 value) => float.IsSubnormal(value.X) && float.IsSubnormal(value.Y) && float.IsSubnormal(value.Z) && float.IsSubnormal(value.W);

    /// <summary>Compares the components of specified vectors to determine which has a greater magnitude.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>A vector whose components are those of <c>a</c> or <c>b</c>, whichever has the greater magnitude.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 MaxMagnitude(float4 a, float4 b) => new(float.MaxMagnitude(a.X, b.X), float.MaxMagnitude(a.Y, b.Y), float.MaxMagnitude(a.Z, b.Z), float.MaxMagnitude(a.W, b.W));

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
    public static float4 MaxMagnitudeNumber(float4 a, float4 b) => new(float.MaxMagnitudeNumber(a.X, b.X), float.MaxMagnitudeNumber(a.Y, b.Y), float.MaxMagnitudeNumber(a.Z, b.Z), float.MaxMagnitudeNumber(a.W, b.W));

    /// <summary>Compares the components of specified vectors to determine which has a lower magnitude.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>A vector whose components are those of <c>a</c> or <c>b</c>, whichever has a lower magnitude.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 MinMagnitude(float4 a, float4 b) => new(float.MinMagnitude(a.X, b.X), float.MinMagnitude(a.Y, b.Y), float.MinMagnitude(a.Z, b.Z), float.MinMagnitude(a.W, b.W));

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
    public static float4 MinMagnitudeNumber(float4 a, float4 b) => new(float.MinMagnitudeNumber(a.X, b.X), float.MinMagnitudeNumber(a.Y, b.Y), float.MinMagnitudeNumber(a.Z, b.Z), float.MinMagnitudeNumber(a.W, b.W));

    /// <summary>Tries to convert a value to a vector instance.</summary>
    /// <typeparam name="TOther">The type of <paramref name="value" />.</typeparam>
    /// <param name="value">The value that is converted.</param>
    /// <param name="result">When this method returns, contains the vector that equivalent to value.</param>
    /// <returns><see langword="true" /> if the conversion succeeded; otherwise, <see langword="false" />.</returns>
    static bool INumberBase<float4>.TryConvertFromChecked<TOther>(TOther value, [MaybeNullWhen(false)] out float4 result)
        => NumberConversion.TryConvertFrom<float4, float, TOther, NumberConversion.Checked>(value, out result);

    /// <summary>Tries to convert an instance to another type; vectors cannot be converted, so this always fails.</summary>
    /// <typeparam name="TOther">The target type to cast the instance to.</typeparam>
    /// <param name="value">The vector that is converted.</param>
    /// <param name="result">When this method returns, contains the default value of <typeparamref name="TOther"/>.</param>
    /// <returns>Always <see langword="false" />.</returns>
    static bool INumberBase<float4>.TryConvertToChecked<TOther>(float4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    /// <summary>Tries to convert a value to a vector instance, saturating any values that are outside the range of the target type.</summary>
    /// <typeparam name="TOther">The type of <paramref name="value" />.</typeparam>
    /// <param name="value">The value that is converted.</param>
    /// <param name="result">When this method returns, contains the vector that equivalent to value.</param>
    /// <returns><see langword="true" /> if the conversion succeeded; otherwise, <see langword="false" />.</returns>
    static bool INumberBase<float4>.TryConvertFromSaturating<TOther>(TOther value, out float4 result)
        => NumberConversion.TryConvertFrom<float4, float, TOther, NumberConversion.Saturating>(value, out result);

    /// <summary>Tries to convert an instance to another type; vectors cannot be converted, so this always fails.</summary>
    /// <typeparam name="TOther">The target type to cast the instance to.</typeparam>
    /// <param name="value">The vector that is converted.</param>
    /// <param name="result">When this method returns, contains the default value of <typeparamref name="TOther"/>.</param>
    /// <returns>Always <see langword="false" />.</returns>
    static bool INumberBase<float4>.TryConvertToSaturating<TOther>(float4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    /// <summary>Tries to convert a value to a vector instance, truncating any values that are outside the range of the target type.</summary>
    /// <typeparam name="TOther">The type of <paramref name="value" />.</typeparam>
    /// <param name="value">The value that is converted.</param>
    /// <param name="result">When this method returns, contains the vector that equivalent to value.</param>
    /// <returns><see langword="true" /> if the conversion succeeded; otherwise, <see langword="false" />.</returns>
    static bool INumberBase<float4>.TryConvertFromTruncating<TOther>(TOther value, out float4 result)
        => NumberConversion.TryConvertFrom<float4, float, TOther, NumberConversion.Truncating>(value, out result);

    /// <summary>Tries to convert an instance to another type; vectors cannot be converted, so this always fails.</summary>
    /// <typeparam name="TOther">The target type to cast the instance to.</typeparam>
    /// <param name="value">The vector that is converted.</param>
    /// <param name="result">When this method returns, contains the default value of <typeparamref name="TOther"/>.</param>
    /// <returns>Always <see langword="false" />.</returns>
    static bool INumberBase<float4>.TryConvertToTruncating<TOther>(float4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }
}
