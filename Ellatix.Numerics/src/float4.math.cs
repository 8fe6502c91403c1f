using System;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float4
{
    /// <summary>Clamps the specified value within a range.</summary>
    /// <param name="value">The value to clamp.</param>
    /// <param name="min">The minimum allowable value.</param>
    /// <param name="max">The maximum allowable value.</param>
    /// <returns>The clamped value.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Clamp(float4 value, float4 min, float4 max)
        => Min(Max(value, min), max);

    /// <summary>Returns a vector whose elements are the maximum of each of the pairs of elements in two specified vectors.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>The maximized vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Max(float4 a, float4 b)
        => new(float.Max(a.X, b.X), float.Max(a.Y, b.Y), float.Max(a.Z, b.Z), float.Max(a.W, b.W));

    /// <summary>Returns a vector whose elements are the minimum of each of the pairs of elements in two specified vectors.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>The minimized vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Min(float4 a, float4 b)
        => new(float.Min(a.X, b.X), float.Min(a.Y, b.Y), float.Min(a.Z, b.Z), float.Min(a.W, b.W));

    /// <summary>Returns a vector whose elements are the maximum of each of the pairs of elements in two specified vectors.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>The maximized vector.</returns>
    /// <remarks>
    /// <para>This method may treat <see cref="float.NaN"/> differently from <see cref="Max(float4, float4)"/>.</para>
    /// <para>This method treats <see cref="float.NaN"/> as missing data. If one of the comparison is <see cref="float.NaN"/>, this method will return the other one.</para>
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 MaxNumber(float4 a, float4 b)
        => new(float.MaxNumber(a.X, b.X), float.MaxNumber(a.Y, b.Y), float.MaxNumber(a.Z, b.Z), float.MaxNumber(a.W, b.W));

    /// <summary>Returns a vector whose elements are the minimum of each of the pairs of elements in two specified vectors.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>The minimized vector.</returns>
    /// <remarks>
    /// <para>This method may treat <see cref="float.NaN"/> differently from <see cref="Min(float4, float4)"/>.</para>
    /// <para>This method treats <see cref="float.NaN"/> as missing data. If one of the comparison is <see cref="float.NaN"/>, this method will return the other one.</para>
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 MinNumber(float4 a, float4 b)
        => new(float.MinNumber(a.X, b.X), float.MinNumber(a.Y, b.Y), float.MinNumber(a.Z, b.Z), float.MinNumber(a.W, b.W));

    /// <summary>Copies the sign from one vector to another.</summary>
    /// <param name="value">The vector whose magnitude is used for the result.</param>
    /// <param name="sign">The vector whose sign is used for the result.</param>
    /// <returns>A vector composed of the magnitude of <paramref name="value" /> and the sign of <paramref name="sign" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 CopySign(float4 value, float4 sign)
        => new(float.CopySign(value.X, sign.X), float.CopySign(value.Y, sign.Y), float.CopySign(value.Z, sign.Z), float.CopySign(value.W, sign.W));

    static float4 INumber<float4>.ClampNative(float4 value, float4 min, float4 max) => Clamp(value, min, max);
    static float4 INumber<float4>.MaxNative(float4 a, float4 b) => Max(a, b);
    static float4 INumber<float4>.MinNative(float4 a, float4 b) => Min(a, b);

    /// <summary>Not supported: a vector has no scalar sign.</summary>
    /// <param name="value">The vector.</param>
    /// <exception cref="NotSupportedException">Always thrown.</exception>
    static int INumber<float4>.Sign(float4 value) => throw new NotSupportedException("float4 has no scalar sign.");

    /// <summary>Computes the remainder of dividing a vector by another vector.</summary>
    /// <param name="a">The vector which is divided by <paramref name="b"/>.</param>
    /// <param name="b">The vector by which <paramref name="a"/> is divided.</param>
    /// <returns>The remainder from dividing <paramref name="a"/> by <paramref name="b"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 operator %(float4 a, float4 b) => new(a.X % b.X, a.Y % b.Y, a.Z % b.Z, a.W % b.W);
}
