using System;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float4
{
    /// <summary>Represents the mathematical constant <c>e</c>.</summary>
    public static float4 E => new(float.E);

    /// <summary>Represents the mathematical constant <c>Pi</c>.</summary>
    public static float4 Pi => new(float.Pi);

    /// <summary>Represents the mathematical constant <c>Tau</c>.</summary>
    public static float4 Tau => new(float.Tau);

    /// <summary>Computes the base <c>e</c> exponential on each component of the vector.</summary>
    /// <param name="value">The vector to compute the base <c>e</c> exponential on.</param>
    /// <returns>The base <c>e</c> exponential of each component of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Exp(float4 value) => new(float.Exp(value.X), float.Exp(value.Y), float.Exp(value.Z), float.Exp(value.W));

    /// <summary>Computes the base 2 exponential on each component of the vector.</summary>
    /// <param name="value">The vector to compute the base 2 exponential on.</param>
    /// <returns>The base 2 exponential of each component of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Exp2(float4 value) => new(float.Exp2(value.X), float.Exp2(value.Y), float.Exp2(value.Z), float.Exp2(value.W));

    /// <summary>Computes the base 10 exponential on each component of the vector.</summary>
    /// <param name="value">The vector to compute the base 10 exponential on.</param>
    /// <returns>The base 10 exponential of each component of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Exp10(float4 value) => new(float.Exp10(value.X), float.Exp10(value.Y), float.Exp10(value.Z), float.Exp10(value.W));

    /// <summary>Computes the natural (base <c>e</c>) logarithm on each component of the vector.</summary>
    /// <param name="value">The vector to compute the natural logarithm on.</param>
    /// <returns>The natural logarithm of each component of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Log(float4 value) => new(float.Log(value.X), float.Log(value.Y), float.Log(value.Z), float.Log(value.W));

    /// <summary>Computes the logarithm of each component of the vector in the corresponding component of a specified base.</summary>
    /// <param name="value">The vector whose logarithm is to be computed.</param>
    /// <param name="newBase">The base in which the logarithm should be computed.</param>
    /// <returns>The logarithm of vector <paramref name="value" /> using new base.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Log(float4 value, float4 newBase) => new(float.Log(value.X, newBase.X), float.Log(value.Y, newBase.Y), float.Log(value.Z, newBase.Z), float.Log(value.W, newBase.W));

    /// <summary>Computes the base 2 logarithm on each component of the vector.</summary>
    /// <param name="value">The vector to compute the base 2 logarithm on.</param>
    /// <returns>The base 2 logarithm of each component of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Log2(float4 value) => new(float.Log2(value.X), float.Log2(value.Y), float.Log2(value.Z), float.Log2(value.W));

    /// <summary>Computes the base 10 logarithm on each component of the vector.</summary>
    /// <param name="value">The vector to compute the base 10 logarithm on.</param>
    /// <returns>The base 10 logarithm of each component of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Log10(float4 value) => new(float.Log10(value.X), float.Log10(value.Y), float.Log10(value.Z), float.Log10(value.W));

    /// <summary>Computes a specified vector raised to the specified power.</summary>
    /// <param name="value">The vector to be raised.</param>
    /// <param name="power">The power the vector is to be raised by.</param>
    /// <returns>The specified vector raised to the specified power.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Pow(float4 value, float4 power) => new(float.Pow(value.X, power.X), float.Pow(value.Y, power.Y), float.Pow(value.Z, power.Z), float.Pow(value.W, power.W));

    /// <summary>Computes the cube root on each component of the vector.</summary>
    /// <param name="value">The vector to compute the cube root on.</param>
    /// <returns>The cube root of each component of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Cbrt(float4 value) => new(float.Cbrt(value.X), float.Cbrt(value.Y), float.Cbrt(value.Z), float.Cbrt(value.W));

    /// <summary>Computes the hypotenuse formed by the corresponding components of two vectors (which can be interpreted as the legs of a right angle).</summary>
    /// <param name="a">The first vector whose components are legs of a right angle.</param>
    /// <param name="b">The second vector whose components are legs of a right angle.</param>
    /// <returns>The hypotenuses formed by the components of <paramref name="a" /> and components of <paramref name="b" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Hypot(float4 a, float4 b) => new(float.Hypot(a.X, b.X), float.Hypot(a.Y, b.Y), float.Hypot(a.Z, b.Z), float.Hypot(a.W, b.W));

    /// <summary>Computes an <c>n</c>th root on each component of the vector.</summary>
    /// <param name="value">The vector whose <c>n</c>th root is to be computed.</param>
    /// <param name="n">Indicates which root to compute.</param>
    /// <returns>The <c>n</c>th root of vector <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 RootN(float4 value, int n) => new(float.RootN(value.X, n), float.RootN(value.Y, n), float.RootN(value.Z, n), float.RootN(value.W, n));

    /// <summary>Returns the square root of a vector.</summary>
    /// <param name="value">The vector whose square root is to be calculated.</param>
    /// <returns>The square root of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Sqrt(float4 value) => new(float.Sqrt(value.X), float.Sqrt(value.Y), float.Sqrt(value.Z), float.Sqrt(value.W));

    /// <summary>Computes the sine of the specified vector.</summary>
    /// <param name="value">The angle, in radians, for which to calculate the sine.</param>
    /// <returns>The sine of the specified angle.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Sin(float4 value) => new(float.Sin(value.X), float.Sin(value.Y), float.Sin(value.Z), float.Sin(value.W));

    /// <summary>Computes the cosine of the specified vector.</summary>
    /// <param name="value">The angle, in radians, for which to calculate the cosine.</param>
    /// <returns>The cosine of the specified angle.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Cos(float4 value) => new(float.Cos(value.X), float.Cos(value.Y), float.Cos(value.Z), float.Cos(value.W));

    /// <summary>Calculates the sine and cosine of the specified angle.</summary>
    /// <param name="value">The angle, in radians.</param>
    /// <returns>The sine and cosine of the specified angle.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static (float4 Sin, float4 Cos) SinCos(float4 value)
    {
        var (xs, xc) = float.SinCos(value.X);
        var (ys, yc) = float.SinCos(value.Y);
        var (zs, zc) = float.SinCos(value.Z);
        var (ws, wc) = float.SinCos(value.W);
        return (new(xs, ys, zs, ws), new(xc, yc, zc, wc));
    }

    /// <summary>Computes the tangent of the specified vector.</summary>
    /// <param name="value">The angle, in radians, for which to calculate the tangent.</param>
    /// <returns>The tangent of the specified angle.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Tan(float4 value) => new(float.Tan(value.X), float.Tan(value.Y), float.Tan(value.Z), float.Tan(value.W));

    /// <summary>Computes the arc-sine of the specified vector.</summary>
    /// <param name="value">The vector whose arc-sine is to be calculated.</param>
    /// <returns>The arc-sine of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Asin(float4 value) => new(float.Asin(value.X), float.Asin(value.Y), float.Asin(value.Z), float.Asin(value.W));

    /// <summary>Computes the arc-cosine of the specified vector.</summary>
    /// <param name="value">The vector whose arc-cosine is to be calculated.</param>
    /// <returns>The arc-cosine of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Acos(float4 value) => new(float.Acos(value.X), float.Acos(value.Y), float.Acos(value.Z), float.Acos(value.W));

    /// <summary>Computes the arc-tangent of the specified vector.</summary>
    /// <param name="value">The vector whose arc-tangent is to be calculated.</param>
    /// <returns>The arc-tangent of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Atan(float4 value) => new(float.Atan(value.X), float.Atan(value.Y), float.Atan(value.Z), float.Atan(value.W));

    /// <summary>Computes the sine of a specified vector that has been multiplied by <c>π</c>.</summary>
    /// <param name="value">The vector, in half-revolutions, to compute the sine of.</param>
    /// <returns>The sine of <paramref name="value" /> multiplied by <c>π</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 SinPi(float4 value) => new(float.SinPi(value.X), float.SinPi(value.Y), float.SinPi(value.Z), float.SinPi(value.W));

    /// <summary>Computes the cosine of a specified vector that has been multiplied by <c>π</c>.</summary>
    /// <param name="value">The vector, in half-revolutions, to compute the cosine of.</param>
    /// <returns>The cosine of <paramref name="value" /> multiplied by <c>π</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 CosPi(float4 value) => new(float.CosPi(value.X), float.CosPi(value.Y), float.CosPi(value.Z), float.CosPi(value.W));

    /// <summary>Computes the tangent of a specified vector that has been multiplied by <c>π</c>.</summary>
    /// <param name="value">The vector, in half-revolutions, to compute the tangent of.</param>
    /// <returns>The tangent of <paramref name="value" /> multiplied by <c>π</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 TanPi(float4 value) => new(float.TanPi(value.X), float.TanPi(value.Y), float.TanPi(value.Z), float.TanPi(value.W));

    /// <summary>Computes the arc-sine of the specified vector and divides the result by <c>π</c>.</summary>
    /// <param name="value">The vector whose arc-sine is to be calculated.</param>
    /// <returns>The arc-sine of <paramref name="value" />, divided by <c>π</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 AsinPi(float4 value) => new(float.AsinPi(value.X), float.AsinPi(value.Y), float.AsinPi(value.Z), float.AsinPi(value.W));

    /// <summary>Computes the arc-cosine of the specified vector and divides the result by <c>π</c>.</summary>
    /// <param name="value">The vector whose arc-cosine is to be calculated.</param>
    /// <returns>The arc-cosine of <paramref name="value" />, divided by <c>π</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 AcosPi(float4 value) => new(float.AcosPi(value.X), float.AcosPi(value.Y), float.AcosPi(value.Z), float.AcosPi(value.W));

    /// <summary>Computes the arc-tangent of the specified vector and divides the result by <c>π</c>.</summary>
    /// <param name="value">The vector whose arc-tangent is to be calculated.</param>
    /// <returns>The arc-tangent of <paramref name="value" />, divided by <c>π</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 AtanPi(float4 value) => new(float.AtanPi(value.X), float.AtanPi(value.Y), float.AtanPi(value.Z), float.AtanPi(value.W));

    /// <summary>Calculates the sine and cosine of the specified vector that has been multiplied by <c>π</c>.</summary>
    /// <param name="value">The vector, in half-revolutions, to compute the sine and cosine of.</param>
    /// <returns>The sine and cosine of <paramref name="value" /> multiplied by <c>π</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static (float4 SinPi, float4 CosPi) SinCosPi(float4 value) => (SinPi(value), CosPi(value));

    /// <summary>Converts a vector specified in degrees to a vector specified in radians.</summary>
    /// <param name="degrees">The vector specified in degrees that should be converted to a vector specified in radians.</param>
    /// <returns>The equivalent vector in radians.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 DegreesToRadians(float4 degrees) => new(float.DegreesToRadians(degrees.X), float.DegreesToRadians(degrees.Y), float.DegreesToRadians(degrees.Z), float.DegreesToRadians(degrees.W));

    /// <summary>Converts a vector specified in radians to a vector specified in degrees.</summary>
    /// <param name="radians">The vector specified in radians that should be converted to a vector specified in degrees.</param>
    /// <returns>The equivalent vector in degrees.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 RadiansToDegrees(float4 radians) => new(float.RadiansToDegrees(radians.X), float.RadiansToDegrees(radians.Y), float.RadiansToDegrees(radians.Z), float.RadiansToDegrees(radians.W));

    /// <summary>Computes the hyperbolic sine of the specified vector.</summary>
    /// <param name="value">The vector whose hyperbolic sine is to be calculated.</param>
    /// <returns>The hyperbolic sine of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Sinh(float4 value) => new(float.Sinh(value.X), float.Sinh(value.Y), float.Sinh(value.Z), float.Sinh(value.W));

    /// <summary>Computes the hyperbolic cosine of the specified vector.</summary>
    /// <param name="value">The vector whose hyperbolic cosine is to be calculated.</param>
    /// <returns>The hyperbolic cosine of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Cosh(float4 value) => new(float.Cosh(value.X), float.Cosh(value.Y), float.Cosh(value.Z), float.Cosh(value.W));

    /// <summary>Computes the hyperbolic tangent of the specified vector.</summary>
    /// <param name="value">The vector whose hyperbolic tangent is to be calculated.</param>
    /// <returns>The hyperbolic tangent of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Tanh(float4 value) => new(float.Tanh(value.X), float.Tanh(value.Y), float.Tanh(value.Z), float.Tanh(value.W));

    /// <summary>Computes the inverse hyperbolic sine of the specified vector.</summary>
    /// <param name="value">The vector whose inverse hyperbolic sine is to be calculated.</param>
    /// <returns>The inverse hyperbolic sine of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Asinh(float4 value) => new(float.Asinh(value.X), float.Asinh(value.Y), float.Asinh(value.Z), float.Asinh(value.W));

    /// <summary>Computes the inverse hyperbolic cosine of the specified vector.</summary>
    /// <param name="value">The vector whose inverse hyperbolic cosine is to be calculated.</param>
    /// <returns>The inverse hyperbolic cosine of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Acosh(float4 value) => new(float.Acosh(value.X), float.Acosh(value.Y), float.Acosh(value.Z), float.Acosh(value.W));

    /// <summary>Computes the inverse hyperbolic tangent of the specified vector.</summary>
    /// <param name="value">The vector whose inverse hyperbolic tangent is to be calculated.</param>
    /// <returns>The inverse hyperbolic tangent of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Atanh(float4 value) => new(float.Atanh(value.X), float.Atanh(value.Y), float.Atanh(value.Z), float.Atanh(value.W));

    /// <summary>Rounds a vector's components toward negative infinity.</summary>
    /// <param name="value">The vector to be rounded.</param>
    /// <returns>The floored value of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Floor(float4 value) => new(float.Floor(value.X), float.Floor(value.Y), float.Floor(value.Z), float.Floor(value.W));

    /// <summary>Rounds a vector's components toward positive infinity.</summary>
    /// <param name="value">The vector to be rounded.</param>
    /// <returns>The ceiling value of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Ceiling(float4 value) => new(float.Ceiling(value.X), float.Ceiling(value.Y), float.Ceiling(value.Z), float.Ceiling(value.W));

    /// <summary>Rounds a vector's components to nearest discrete value, and rounds midpoint values to the nearest even number.</summary>
    /// <param name="value">The vector to be rounded.</param>
    /// <returns>The rounded value of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Round(float4 value) => new(float.Round(value.X), float.Round(value.Y), float.Round(value.Z), float.Round(value.W));

    /// <summary>Rounds a vector's components toward zero.</summary>
    /// <param name="value">The vector to be rounded.</param>
    /// <returns>The truncated value of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Truncate(float4 value) => new(float.Truncate(value.X), float.Truncate(value.Y), float.Truncate(value.Z), float.Truncate(value.W));

    /// <summary>Rounds a vector's components to a specified number of fractional digits using a specified rounding convention.</summary>
    /// <param name="value">The vector to round.</param>
    /// <param name="digits">The number of fractional digits in the return value.</param>
    /// <param name="mode">One of the enumeration values that specifies which rounding convention to use.</param>
    /// <returns>The result of rounding <paramref name="value" /> to <paramref name="digits" /> fractional digits using the <paramref name="mode" /> rounding convention.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Round(float4 value, int digits, MidpointRounding mode) => new(float.Round(value.X, digits, mode), float.Round(value.Y, digits, mode), float.Round(value.Z, digits, mode), float.Round(value.W, digits, mode));

    int IFloatingPoint<float4>.GetExponentByteCount() => throw new NotSupportedException("float4 has one exponent per component.");
    int IFloatingPoint<float4>.GetExponentShortestBitLength() => throw new NotSupportedException("float4 has one exponent per component.");
    int IFloatingPoint<float4>.GetSignificandBitLength() => throw new NotSupportedException("float4 has one significand per component.");
    int IFloatingPoint<float4>.GetSignificandByteCount() => throw new NotSupportedException("float4 has one significand per component.");
    bool IFloatingPoint<float4>.TryWriteExponentBigEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException("float4 has one exponent per component.");
    bool IFloatingPoint<float4>.TryWriteExponentLittleEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException("float4 has one exponent per component.");
    bool IFloatingPoint<float4>.TryWriteSignificandBigEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException("float4 has one significand per component.");
    bool IFloatingPoint<float4>.TryWriteSignificandLittleEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException("float4 has one significand per component.");

    /// <summary>Represents not-a-number (<see cref="float.NaN"/>).</summary>
    public static float4 NaN => new(float.NaN);

    /// <summary>Represents the smallest positive value.</summary>
    public static float4 Epsilon => new(float.Epsilon);

    /// <summary>Represents negative zero (<c>-0.0f</c>).</summary>
    public static float4 NegativeZero => new(float.NegativeZero);

    /// <summary>Represents positive infinity (<see cref="float.PositiveInfinity"/>).</summary>
    public static float4 PositiveInfinity => new(float.PositiveInfinity);

    /// <summary>Represents negative infinity (<see cref="float.NegativeInfinity"/>).</summary>
    public static float4 NegativeInfinity => new(float.NegativeInfinity);

    /// <summary>Computes the angle whose tangent is the quotient of two specified vectors.</summary>
    /// <param name="y">The y coordinate of a point.</param>
    /// <param name="x">The x coordinate of a point.</param>
    /// <returns>The angle, in radians, whose tangent is <paramref name="y" /> <c>/</c> <paramref name="x" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Atan2(float4 y, float4 x) => new(float.Atan2(y.X, x.X), float.Atan2(y.Y, x.Y), float.Atan2(y.Z, x.Z), float.Atan2(y.W, x.W));

    /// <summary>Computes the angle whose tangent is the quotient of two specified vectors, divided by <c>π</c>.</summary>
    /// <param name="y">The y coordinate of a point.</param>
    /// <param name="x">The x coordinate of a point.</param>
    /// <returns>The angle, in half-revolutions, whose tangent is <paramref name="y" /> <c>/</c> <paramref name="x" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Atan2Pi(float4 y, float4 x) => new(float.Atan2Pi(y.X, x.X), float.Atan2Pi(y.Y, x.Y), float.Atan2Pi(y.Z, x.Z), float.Atan2Pi(y.W, x.W));

    /// <summary>Computes the largest value less than a specified vector.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>The largest value less than <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 BitDecrement(float4 value) => new(float.BitDecrement(value.X), float.BitDecrement(value.Y), float.BitDecrement(value.Z), float.BitDecrement(value.W));

    /// <summary>Computes the smallest value greater than a specified vector.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>The smallest value greater than <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 BitIncrement(float4 value) => new(float.BitIncrement(value.X), float.BitIncrement(value.Y), float.BitIncrement(value.Z), float.BitIncrement(value.W));

    static int IFloatingPointIeee754<float4>.ILogB(float4 value) => throw new NotSupportedException("float4 has one exponent per component.");

    /// <summary>Linearly interpolates between two vectors based on the given weighting.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <param name="amount">A value between 0.0f and 1.0f that indicates the weight of <paramref name="b"/>.</param>
    /// <returns>The interpolated vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Lerp(float4 a, float4 b, float amount) => new(float.Lerp(a.X, b.X, amount), float.Lerp(a.Y, b.Y, amount), float.Lerp(a.Z, b.Z, amount), float.Lerp(a.W, b.W, amount));

    /// <summary>Returns the square root of a vector.</summary>
    /// <param name="value">The vector whose square root is to be calculated.</param>
    /// <returns>The square root of <paramref name="value" />.</returns>
    [Obsolete("Renamed to Sqrt (the generic-math name; SquareRoot was the System.Numerics vector spelling).")]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 SquareRoot(float4 value) => Sqrt(value);
}
