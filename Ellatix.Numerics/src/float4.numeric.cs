using System;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float4
{
    /// <summary>Returns a value that indicates whether all pairs of elements in two specified vectors are equal.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns><see langword="true"/> if all components are equal; otherwise, <see langword="false"/>.</returns>
    /// <remarks>This method performs a component-wise <c>==</c> comparison operation.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(float4 a, float4 b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z && a.W == b.W;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(float4 a, float4 b) => !(a == b);

    // Vectors have no total order, so the scalar comparison interfaces are unsupported.
    int IComparable.CompareTo(object? obj) => throw new NotSupportedException("float4 has no total order.");
    int IComparable<float4>.CompareTo(float4 other) => throw new NotSupportedException("float4 has no total order.");
    static bool IComparisonOperators<float4, float4, bool>.operator <(float4 a, float4 b) => throw new NotSupportedException("float4 has no total order.");
    static bool IComparisonOperators<float4, float4, bool>.operator <=(float4 a, float4 b) => throw new NotSupportedException("float4 has no total order.");
    static bool IComparisonOperators<float4, float4, bool>.operator >(float4 a, float4 b) => throw new NotSupportedException("float4 has no total order.");
    static bool IComparisonOperators<float4, float4, bool>.operator >=(float4 a, float4 b) => throw new NotSupportedException("float4 has no total order.");

    /// <summary>Returns a <see langword="bool4"/> that indicates whether each component of a specified <see langword="float4"/> is less than the corresponding component in another specified vector.</summary>
    /// <param name="a">The first vector to compare.</param>
    /// <param name="b">The second vector to compare.</param>
    /// <returns>The component-wise <c>less than</c> comparison of the supplied vectors.</returns>
    /// <remarks>This method performs a component-wise <c>&lt;</c> comparison.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <(float4 a, float4 b)
        => new((a.X < b.X), (a.Y < b.Y), (a.Z < b.Z), (a.W < b.W));

    /// <summary>Returns a <see langword="bool4"/> that indicates whether each component of a specified <see langword="float4"/> is less than or equal to the corresponding component in another specified vector.</summary>
    /// <param name="a">The first vector to compare.</param>
    /// <param name="b">The second vector to compare.</param>
    /// <returns>The component-wise <c>less than or equal to</c> comparison of the supplied vectors.</returns>
    /// <remarks>This method performs a component-wise <c>&lt;=</c> comparison.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <=(float4 a, float4 b)
        => new((a.X <= b.X), (a.Y <= b.Y), (a.Z <= b.Z), (a.W <= b.W));

    /// <summary>Returns a <see langword="bool4"/> that indicates whether each component of a specified <see langword="float4"/> is greater than the corresponding component in another specified vector.</summary>
    /// <param name="a">The first vector to compare.</param>
    /// <param name="b">The second vector to compare.</param>
    /// <returns>The component-wise <c>greater than</c> comparison of the supplied vectors.</returns>
    /// <remarks>This method performs a component-wise <c>&gt;</c> comparison.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >(float4 a, float4 b)
        => new((a.X > b.X), (a.Y > b.Y), (a.Z > b.Z), (a.W > b.W));

    /// <summary>Returns a <see langword="bool4"/> that indicates whether each component of a specified <see langword="float4"/> is greater than or equal to the corresponding component in another specified vector.</summary>
    /// <param name="a">The first vector to compare.</param>
    /// <param name="b">The second vector to compare.</param>
    /// <returns>The component-wise <c>greater than or equal to</c> comparison of the supplied vectors.</returns>
    /// <remarks>This method performs a component-wise <c>&gt;=</c> comparison.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >=(float4 a, float4 b)
        => new((a.X >= b.X), (a.Y >= b.Y), (a.Z >= b.Z), (a.W >= b.W));

    /// <summary>Returns a <see langword="bool4" /> that indicates whether each component of a specified <see langword="float4" /> is zero.</summary>
    /// <param name="value">The vector to test for <see cref="Zero"/>.</param>
    /// <returns>The component-wise zero comparison of the supplied vector.</returns>
    /// <remarks>This method performs a component-wise <c>== 0</c> comparison.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsZero(float4 value)
        => new(value.X == 0f, value.Y == 0f, value.Z == 0f, value.W == 0f);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<float4>.IsZero(float4 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static float4 operator ++(float4 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static float4 operator --(float4 value) => value - One;

    /// <summary>Returns a value that indicates whether each component of a specified vector is even.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is an even integer; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsEvenInteger(float4 value)
        => new(float.IsEvenInteger(value.X), float.IsEvenInteger(value.Y), float.IsEvenInteger(value.Z), float.IsEvenInteger(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is odd.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is an odd integer; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsOddInteger(float4 value)
        => new(float.IsOddInteger(value.X), float.IsOddInteger(value.Y), float.IsOddInteger(value.Z), float.IsOddInteger(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is negative.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is negative; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsNegative(float4 value)
        => new(float.IsNegative(value.X), float.IsNegative(value.Y), float.IsNegative(value.Z), float.IsNegative(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is positive.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is positive; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsPositive(float4 value)
        => new(float.IsPositive(value.X), float.IsPositive(value.Y), float.IsPositive(value.Z), float.IsPositive(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is finite.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is finite; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsFinite(float4 value)
        => new(float.IsFinite(value.X), float.IsFinite(value.Y), float.IsFinite(value.Z), float.IsFinite(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is infinite.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is infinite; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsInfinity(float4 value)
        => new(float.IsInfinity(value.X), float.IsInfinity(value.Y), float.IsInfinity(value.Z), float.IsInfinity(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is negative infinity.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is negative infinity; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsNegativeInfinity(float4 value)
        => new(float.IsNegativeInfinity(value.X), float.IsNegativeInfinity(value.Y), float.IsNegativeInfinity(value.Z), float.IsNegativeInfinity(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is positive infinity.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is positive infinity; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsPositiveInfinity(float4 value)
        => new(float.IsPositiveInfinity(value.X), float.IsPositiveInfinity(value.Y), float.IsPositiveInfinity(value.Z), float.IsPositiveInfinity(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector represents an integer.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is an integer; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsInteger(float4 value)
        => new(float.IsInteger(value.X), float.IsInteger(value.Y), float.IsInteger(value.Z), float.IsInteger(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is a real number.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is a real number; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsRealNumber(float4 value)
        => new(float.IsRealNumber(value.X), float.IsRealNumber(value.Y), float.IsRealNumber(value.Z), float.IsRealNumber(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is NaN.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is NaN; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsNaN(float4 value)
        => new(float.IsNaN(value.X), float.IsNaN(value.Y), float.IsNaN(value.Z), float.IsNaN(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is normal.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is normal; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsNormal(float4 value)
        => new(float.IsNormal(value.X), float.IsNormal(value.Y), float.IsNormal(value.Z), float.IsNormal(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is subnormal.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is subnormal; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsSubnormal(float4 value)
        => new(float.IsSubnormal(value.X), float.IsSubnormal(value.Y), float.IsSubnormal(value.Z), float.IsSubnormal(value.W));

    /// <summary>Gets a vector whose components are all negative one, <c>(-1, -1, -1, -1)</c>.</summary>
    public static float4 NegativeOne => new(-1f);
}
