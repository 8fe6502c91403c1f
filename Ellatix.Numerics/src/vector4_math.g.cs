using System;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct double4
{
    /// <summary>Clamps the specified value within a range.</summary>
    /// <param name="value">The value to clamp.</param>
    /// <param name="min">The minimum allowable value.</param>
    /// <param name="max">The maximum allowable value.</param>
    /// <returns>The clamped value.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Clamp(double4 value, double4 min, double4 max)
        => Min(Max(value, min), max);

    /// <summary>Returns a vector whose elements are the maximum of each of the pairs of elements in two specified vectors.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>The maximized vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Max(double4 a, double4 b)
        => new(double.Max(a.X, b.X), double.Max(a.Y, b.Y), double.Max(a.Z, b.Z), double.Max(a.W, b.W));

    /// <summary>Returns a vector whose elements are the minimum of each of the pairs of elements in two specified vectors.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>The minimized vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Min(double4 a, double4 b)
        => new(double.Min(a.X, b.X), double.Min(a.Y, b.Y), double.Min(a.Z, b.Z), double.Min(a.W, b.W));

    /// <summary>Returns a vector whose elements are the maximum of each of the pairs of elements in two specified vectors.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>The maximized vector.</returns>
    /// <remarks>
    /// <para>This method may treat <see cref="double.NaN"/> differently from <see cref="Max(double4, double4)"/>.</para>
    /// <para>This method treats <see cref="double.NaN"/> as missing data. If one of the comparison is <see cref="double.NaN"/>, this method will return the other one.</para>
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 MaxNumber(double4 a, double4 b)
        => new(double.MaxNumber(a.X, b.X), double.MaxNumber(a.Y, b.Y), double.MaxNumber(a.Z, b.Z), double.MaxNumber(a.W, b.W));

    /// <summary>Returns a vector whose elements are the minimum of each of the pairs of elements in two specified vectors.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>The minimized vector.</returns>
    /// <remarks>
    /// <para>This method may treat <see cref="double.NaN"/> differently from <see cref="Min(double4, double4)"/>.</para>
    /// <para>This method treats <see cref="double.NaN"/> as missing data. If one of the comparison is <see cref="double.NaN"/>, this method will return the other one.</para>
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 MinNumber(double4 a, double4 b)
        => new(double.MinNumber(a.X, b.X), double.MinNumber(a.Y, b.Y), double.MinNumber(a.Z, b.Z), double.MinNumber(a.W, b.W));

    /// <summary>Copies the sign from one vector to another.</summary>
    /// <param name="value">The vector whose magnitude is used for the result.</param>
    /// <param name="sign">The vector whose sign is used for the result.</param>
    /// <returns>A vector composed of the magnitude of <paramref name="value" /> and the sign of <paramref name="sign" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 CopySign(double4 value, double4 sign)
        => new(double.CopySign(value.X, sign.X), double.CopySign(value.Y, sign.Y), double.CopySign(value.Z, sign.Z), double.CopySign(value.W, sign.W));

    static double4 INumber<double4>.ClampNative(double4 value, double4 min, double4 max) => Clamp(value, min, max);
    static double4 INumber<double4>.MaxNative(double4 a, double4 b) => Max(a, b);
    static double4 INumber<double4>.MinNative(double4 a, double4 b) => Min(a, b);

    /// <summary>Not supported: a vector has no scalar sign.</summary>
    /// <param name="value">The vector.</param>
    /// <exception cref="NotSupportedException">Always thrown.</exception>
    static int INumber<double4>.Sign(double4 value) => throw new NotSupportedException("double4 has no scalar sign.");

    /// <summary>Computes the remainder of dividing a vector by another vector.</summary>
    /// <param name="a">The vector which is divided by <paramref name="b"/>.</param>
    /// <param name="b">The vector by which <paramref name="a"/> is divided.</param>
    /// <returns>The remainder from dividing <paramref name="a"/> by <paramref name="b"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 operator %(double4 a, double4 b) => new(a.X % b.X, a.Y % b.Y, a.Z % b.Z, a.W % b.W);
}
