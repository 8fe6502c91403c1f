using System;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct double4
{
    /// <summary>Represents the mathematical constant <c>e</c>.</summary>
    public static double4 E => new(double.E);

    /// <summary>Represents the mathematical constant <c>Pi</c>.</summary>
    public static double4 Pi => new(double.Pi);

    /// <summary>Represents the mathematical constant <c>Tau</c>.</summary>
    public static double4 Tau => new(double.Tau);

    /// <summary>Computes the base <c>e</c> exponential on each component of the vector.</summary>
    /// <param name="value">The vector to compute the base <c>e</c> exponential on.</param>
    /// <returns>The base <c>e</c> exponential of each component of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Exp(double4 value) => new(double.Exp(value.X), double.Exp(value.Y), double.Exp(value.Z), double.Exp(value.W));

    /// <summary>Computes the base 2 exponential on each component of the vector.</summary>
    /// <param name="value">The vector to compute the base 2 exponential on.</param>
    /// <returns>The base 2 exponential of each component of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Exp2(double4 value) => new(double.Exp2(value.X), double.Exp2(value.Y), double.Exp2(value.Z), double.Exp2(value.W));

    /// <summary>Computes the base 10 exponential on each component of the vector.</summary>
    /// <param name="value">The vector to compute the base 10 exponential on.</param>
    /// <returns>The base 10 exponential of each component of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Exp10(double4 value) => new(double.Exp10(value.X), double.Exp10(value.Y), double.Exp10(value.Z), double.Exp10(value.W));

    /// <summary>Computes the natural (base <c>e</c>) logarithm on each component of the vector.</summary>
    /// <param name="value">The vector to compute the natural logarithm on.</param>
    /// <returns>The natural logarithm of each component of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Log(double4 value) => new(double.Log(value.X), double.Log(value.Y), double.Log(value.Z), double.Log(value.W));

    /// <summary>Computes the logarithm of each component of the vector in the corresponding component of a specified base.</summary>
    /// <param name="value">The vector whose logarithm is to be computed.</param>
    /// <param name="newBase">The base in which the logarithm should be computed.</param>
    /// <returns>The logarithm of vector <paramref name="value" /> using new base.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Log(double4 value, double4 newBase) => new(double.Log(value.X, newBase.X), double.Log(value.Y, newBase.Y), double.Log(value.Z, newBase.Z), double.Log(value.W, newBase.W));

    /// <summary>Computes the base 2 logarithm on each component of the vector.</summary>
    /// <param name="value">The vector to compute the base 2 logarithm on.</param>
    /// <returns>The base 2 logarithm of each component of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Log2(double4 value) => new(double.Log2(value.X), double.Log2(value.Y), double.Log2(value.Z), double.Log2(value.W));

    /// <summary>Computes the base 10 logarithm on each component of the vector.</summary>
    /// <param name="value">The vector to compute the base 10 logarithm on.</param>
    /// <returns>The base 10 logarithm of each component of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Log10(double4 value) => new(double.Log10(value.X), double.Log10(value.Y), double.Log10(value.Z), double.Log10(value.W));

    /// <summary>Computes a specified vector raised to the specified power.</summary>
    /// <param name="value">The vector to be raised.</param>
    /// <param name="power">The power the vector is to be raised by.</param>
    /// <returns>The specified vector raised to the specified power.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Pow(double4 value, double4 power) => new(double.Pow(value.X, power.X), double.Pow(value.Y, power.Y), double.Pow(value.Z, power.Z), double.Pow(value.W, power.W));

    /// <summary>Computes the cube root on each component of the vector.</summary>
    /// <param name="value">The vector to compute the cube root on.</param>
    /// <returns>The cube root of each component of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Cbrt(double4 value) => new(double.Cbrt(value.X), double.Cbrt(value.Y), double.Cbrt(value.Z), double.Cbrt(value.W));

    /// <summary>Computes the hypotenuse formed by the corresponding components of two vectors (which can be interpreted as the legs of a right angle).</summary>
    /// <param name="a">The first vector whose components are legs of a right angle.</param>
    /// <param name="b">The second vector whose components are legs of a right angle.</param>
    /// <returns>The hypotenuses formed by the components of <paramref name="a" /> and components of <paramref name="b" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Hypot(double4 a, double4 b) => new(double.Hypot(a.X, b.X), double.Hypot(a.Y, b.Y), double.Hypot(a.Z, b.Z), double.Hypot(a.W, b.W));

    /// <summary>Computes an <c>n</c>th root on each component of the vector.</summary>
    /// <param name="value">The vector whose <c>n</c>th root is to be computed.</param>
    /// <param name="n">Indicates which root to compute.</param>
    /// <returns>The <c>n</c>th root of vector <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 RootN(double4 value, int n) => new(double.RootN(value.X, n), double.RootN(value.Y, n), double.RootN(value.Z, n), double.RootN(value.W, n));

    /// <summary>Returns the square root of a vector.</summary>
    /// <param name="value">The vector whose square root is to be calculated.</param>
    /// <returns>The square root of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Sqrt(double4 value) => new(double.Sqrt(value.X), double.Sqrt(value.Y), double.Sqrt(value.Z), double.Sqrt(value.W));

    /// <summary>Computes the sine of the specified vector.</summary>
    /// <param name="value">The angle, in radians, for which to calculate the sine.</param>
    /// <returns>The sine of the specified angle.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Sin(double4 value) => new(double.Sin(value.X), double.Sin(value.Y), double.Sin(value.Z), double.Sin(value.W));

    /// <summary>Computes the cosine of the specified vector.</summary>
    /// <param name="value">The angle, in radians, for which to calculate the cosine.</param>
    /// <returns>The cosine of the specified angle.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Cos(double4 value) => new(double.Cos(value.X), double.Cos(value.Y), double.Cos(value.Z), double.Cos(value.W));

    /// <summary>Calculates the sine and cosine of the specified angle.</summary>
    /// <param name="value">The angle, in radians.</param>
    /// <returns>The sine and cosine of the specified angle.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static (double4 Sin, double4 Cos) SinCos(double4 value)
    {
        var (xs, xc) = double.SinCos(value.X);
        var (ys, yc) = double.SinCos(value.Y);
        var (zs, zc) = double.SinCos(value.Z);
        var (ws, wc) = double.SinCos(value.W);
        return (new(xs, ys, zs, ws), new(xc, yc, zc, wc));
    }

    /// <summary>Computes the tangent of the specified vector.</summary>
    /// <param name="value">The angle, in radians, for which to calculate the tangent.</param>
    /// <returns>The tangent of the specified angle.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Tan(double4 value) => new(double.Tan(value.X), double.Tan(value.Y), double.Tan(value.Z), double.Tan(value.W));

    /// <summary>Computes the arc-sine of the specified vector.</summary>
    /// <param name="value">The vector whose arc-sine is to be calculated.</param>
    /// <returns>The arc-sine of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Asin(double4 value) => new(double.Asin(value.X), double.Asin(value.Y), double.Asin(value.Z), double.Asin(value.W));

    /// <summary>Computes the arc-cosine of the specified vector.</summary>
    /// <param name="value">The vector whose arc-cosine is to be calculated.</param>
    /// <returns>The arc-cosine of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Acos(double4 value) => new(double.Acos(value.X), double.Acos(value.Y), double.Acos(value.Z), double.Acos(value.W));

    /// <summary>Computes the arc-tangent of the specified vector.</summary>
    /// <param name="value">The vector whose arc-tangent is to be calculated.</param>
    /// <returns>The arc-tangent of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Atan(double4 value) => new(double.Atan(value.X), double.Atan(value.Y), double.Atan(value.Z), double.Atan(value.W));

    /// <summary>Computes the sine of a specified vector that has been multiplied by <c>π</c>.</summary>
    /// <param name="value">The vector, in half-revolutions, to compute the sine of.</param>
    /// <returns>The sine of <paramref name="value" /> multiplied by <c>π</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 SinPi(double4 value) => new(double.SinPi(value.X), double.SinPi(value.Y), double.SinPi(value.Z), double.SinPi(value.W));

    /// <summary>Computes the cosine of a specified vector that has been multiplied by <c>π</c>.</summary>
    /// <param name="value">The vector, in half-revolutions, to compute the cosine of.</param>
    /// <returns>The cosine of <paramref name="value" /> multiplied by <c>π</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 CosPi(double4 value) => new(double.CosPi(value.X), double.CosPi(value.Y), double.CosPi(value.Z), double.CosPi(value.W));

    /// <summary>Computes the tangent of a specified vector that has been multiplied by <c>π</c>.</summary>
    /// <param name="value">The vector, in half-revolutions, to compute the tangent of.</param>
    /// <returns>The tangent of <paramref name="value" /> multiplied by <c>π</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 TanPi(double4 value) => new(double.TanPi(value.X), double.TanPi(value.Y), double.TanPi(value.Z), double.TanPi(value.W));

    /// <summary>Computes the arc-sine of the specified vector and divides the result by <c>π</c>.</summary>
    /// <param name="value">The vector whose arc-sine is to be calculated.</param>
    /// <returns>The arc-sine of <paramref name="value" />, divided by <c>π</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 AsinPi(double4 value) => new(double.AsinPi(value.X), double.AsinPi(value.Y), double.AsinPi(value.Z), double.AsinPi(value.W));

    /// <summary>Computes the arc-cosine of the specified vector and divides the result by <c>π</c>.</summary>
    /// <param name="value">The vector whose arc-cosine is to be calculated.</param>
    /// <returns>The arc-cosine of <paramref name="value" />, divided by <c>π</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 AcosPi(double4 value) => new(double.AcosPi(value.X), double.AcosPi(value.Y), double.AcosPi(value.Z), double.AcosPi(value.W));

    /// <summary>Computes the arc-tangent of the specified vector and divides the result by <c>π</c>.</summary>
    /// <param name="value">The vector whose arc-tangent is to be calculated.</param>
    /// <returns>The arc-tangent of <paramref name="value" />, divided by <c>π</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 AtanPi(double4 value) => new(double.AtanPi(value.X), double.AtanPi(value.Y), double.AtanPi(value.Z), double.AtanPi(value.W));

    /// <summary>Calculates the sine and cosine of the specified vector that has been multiplied by <c>π</c>.</summary>
    /// <param name="value">The vector, in half-revolutions, to compute the sine and cosine of.</param>
    /// <returns>The sine and cosine of <paramref name="value" /> multiplied by <c>π</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static (double4 SinPi, double4 CosPi) SinCosPi(double4 value) => (SinPi(value), CosPi(value));

    /// <summary>Converts a vector specified in degrees to a vector specified in radians.</summary>
    /// <param name="degrees">The vector specified in degrees that should be converted to a vector specified in radians.</param>
    /// <returns>The equivalent vector in radians.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 DegreesToRadians(double4 degrees) => new(double.DegreesToRadians(degrees.X), double.DegreesToRadians(degrees.Y), double.DegreesToRadians(degrees.Z), double.DegreesToRadians(degrees.W));

    /// <summary>Converts a vector specified in radians to a vector specified in degrees.</summary>
    /// <param name="radians">The vector specified in radians that should be converted to a vector specified in degrees.</param>
    /// <returns>The equivalent vector in degrees.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 RadiansToDegrees(double4 radians) => new(double.RadiansToDegrees(radians.X), double.RadiansToDegrees(radians.Y), double.RadiansToDegrees(radians.Z), double.RadiansToDegrees(radians.W));

    /// <summary>Computes the hyperbolic sine of the specified vector.</summary>
    /// <param name="value">The vector whose hyperbolic sine is to be calculated.</param>
    /// <returns>The hyperbolic sine of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Sinh(double4 value) => new(double.Sinh(value.X), double.Sinh(value.Y), double.Sinh(value.Z), double.Sinh(value.W));

    /// <summary>Computes the hyperbolic cosine of the specified vector.</summary>
    /// <param name="value">The vector whose hyperbolic cosine is to be calculated.</param>
    /// <returns>The hyperbolic cosine of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Cosh(double4 value) => new(double.Cosh(value.X), double.Cosh(value.Y), double.Cosh(value.Z), double.Cosh(value.W));

    /// <summary>Computes the hyperbolic tangent of the specified vector.</summary>
    /// <param name="value">The vector whose hyperbolic tangent is to be calculated.</param>
    /// <returns>The hyperbolic tangent of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Tanh(double4 value) => new(double.Tanh(value.X), double.Tanh(value.Y), double.Tanh(value.Z), double.Tanh(value.W));

    /// <summary>Computes the inverse hyperbolic sine of the specified vector.</summary>
    /// <param name="value">The vector whose inverse hyperbolic sine is to be calculated.</param>
    /// <returns>The inverse hyperbolic sine of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Asinh(double4 value) => new(double.Asinh(value.X), double.Asinh(value.Y), double.Asinh(value.Z), double.Asinh(value.W));

    /// <summary>Computes the inverse hyperbolic cosine of the specified vector.</summary>
    /// <param name="value">The vector whose inverse hyperbolic cosine is to be calculated.</param>
    /// <returns>The inverse hyperbolic cosine of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Acosh(double4 value) => new(double.Acosh(value.X), double.Acosh(value.Y), double.Acosh(value.Z), double.Acosh(value.W));

    /// <summary>Computes the inverse hyperbolic tangent of the specified vector.</summary>
    /// <param name="value">The vector whose inverse hyperbolic tangent is to be calculated.</param>
    /// <returns>The inverse hyperbolic tangent of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Atanh(double4 value) => new(double.Atanh(value.X), double.Atanh(value.Y), double.Atanh(value.Z), double.Atanh(value.W));

    /// <summary>Rounds a vector's components toward negative infinity.</summary>
    /// <param name="value">The vector to be rounded.</param>
    /// <returns>The floored value of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Floor(double4 value) => new(double.Floor(value.X), double.Floor(value.Y), double.Floor(value.Z), double.Floor(value.W));

    /// <summary>Rounds a vector's components toward positive infinity.</summary>
    /// <param name="value">The vector to be rounded.</param>
    /// <returns>The ceiling value of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Ceiling(double4 value) => new(double.Ceiling(value.X), double.Ceiling(value.Y), double.Ceiling(value.Z), double.Ceiling(value.W));

    /// <summary>Rounds a vector's components to nearest discrete value, and rounds midpoint values to the nearest even number.</summary>
    /// <param name="value">The vector to be rounded.</param>
    /// <returns>The rounded value of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Round(double4 value) => new(double.Round(value.X), double.Round(value.Y), double.Round(value.Z), double.Round(value.W));

    /// <summary>Rounds a vector's components toward zero.</summary>
    /// <param name="value">The vector to be rounded.</param>
    /// <returns>The truncated value of <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Truncate(double4 value) => new(double.Truncate(value.X), double.Truncate(value.Y), double.Truncate(value.Z), double.Truncate(value.W));

    /// <summary>Rounds a vector's components to a specified number of fractional digits using a specified rounding convention.</summary>
    /// <param name="value">The vector to round.</param>
    /// <param name="digits">The number of fractional digits in the return value.</param>
    /// <param name="mode">One of the enumeration values that specifies which rounding convention to use.</param>
    /// <returns>The result of rounding <paramref name="value" /> to <paramref name="digits" /> fractional digits using the <paramref name="mode" /> rounding convention.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Round(double4 value, int digits, MidpointRounding mode) => new(double.Round(value.X, digits, mode), double.Round(value.Y, digits, mode), double.Round(value.Z, digits, mode), double.Round(value.W, digits, mode));

    int IFloatingPoint<double4>.GetExponentByteCount() => throw new NotSupportedException("double4 has one exponent per component.");
    int IFloatingPoint<double4>.GetExponentShortestBitLength() => throw new NotSupportedException("double4 has one exponent per component.");
    int IFloatingPoint<double4>.GetSignificandBitLength() => throw new NotSupportedException("double4 has one significand per component.");
    int IFloatingPoint<double4>.GetSignificandByteCount() => throw new NotSupportedException("double4 has one significand per component.");
    bool IFloatingPoint<double4>.TryWriteExponentBigEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException("double4 has one exponent per component.");
    bool IFloatingPoint<double4>.TryWriteExponentLittleEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException("double4 has one exponent per component.");
    bool IFloatingPoint<double4>.TryWriteSignificandBigEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException("double4 has one significand per component.");
    bool IFloatingPoint<double4>.TryWriteSignificandLittleEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException("double4 has one significand per component.");

    /// <summary>Represents not-a-number (<see cref="double.NaN"/>).</summary>
    public static double4 NaN => new(double.NaN);

    /// <summary>Represents the smallest positive value.</summary>
    public static double4 Epsilon => new(double.Epsilon);

    /// <summary>Represents negative zero (<c>-0.0</c>).</summary>
    public static double4 NegativeZero => new(double.NegativeZero);

    /// <summary>Represents positive infinity (<see cref="double.PositiveInfinity"/>).</summary>
    public static double4 PositiveInfinity => new(double.PositiveInfinity);

    /// <summary>Represents negative infinity (<see cref="double.NegativeInfinity"/>).</summary>
    public static double4 NegativeInfinity => new(double.NegativeInfinity);

    /// <summary>Computes the angle whose tangent is the quotient of two specified vectors.</summary>
    /// <param name="y">The y coordinate of a point.</param>
    /// <param name="x">The x coordinate of a point.</param>
    /// <returns>The angle, in radians, whose tangent is <paramref name="y" /> <c>/</c> <paramref name="x" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Atan2(double4 y, double4 x) => new(double.Atan2(y.X, x.X), double.Atan2(y.Y, x.Y), double.Atan2(y.Z, x.Z), double.Atan2(y.W, x.W));

    /// <summary>Computes the angle whose tangent is the quotient of two specified vectors, divided by <c>π</c>.</summary>
    /// <param name="y">The y coordinate of a point.</param>
    /// <param name="x">The x coordinate of a point.</param>
    /// <returns>The angle, in half-revolutions, whose tangent is <paramref name="y" /> <c>/</c> <paramref name="x" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Atan2Pi(double4 y, double4 x) => new(double.Atan2Pi(y.X, x.X), double.Atan2Pi(y.Y, x.Y), double.Atan2Pi(y.Z, x.Z), double.Atan2Pi(y.W, x.W));

    /// <summary>Computes the largest value less than a specified vector.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>The largest value less than <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 BitDecrement(double4 value) => new(double.BitDecrement(value.X), double.BitDecrement(value.Y), double.BitDecrement(value.Z), double.BitDecrement(value.W));

    /// <summary>Computes the smallest value greater than a specified vector.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>The smallest value greater than <paramref name="value" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 BitIncrement(double4 value) => new(double.BitIncrement(value.X), double.BitIncrement(value.Y), double.BitIncrement(value.Z), double.BitIncrement(value.W));

    static int IFloatingPointIeee754<double4>.ILogB(double4 value) => throw new NotSupportedException("double4 has one exponent per component.");

    /// <summary>Linearly interpolates between two vectors based on the given weighting.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <param name="amount">A value between 0.0 and 1.0 that indicates the weight of <paramref name="b"/>.</param>
    /// <returns>The interpolated vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Lerp(double4 a, double4 b, double amount) => new(double.Lerp(a.X, b.X, amount), double.Lerp(a.Y, b.Y, amount), double.Lerp(a.Z, b.Z, amount), double.Lerp(a.W, b.W, amount));

    /// <summary>Returns the square root of a vector.</summary>
    /// <param name="value">The vector whose square root is to be calculated.</param>
    /// <returns>The square root of <paramref name="value" />.</returns>
    [Obsolete("Renamed to Sqrt (the generic-math name; SquareRoot was the System.Numerics vector spelling).")]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 SquareRoot(double4 value) => Sqrt(value);
}
