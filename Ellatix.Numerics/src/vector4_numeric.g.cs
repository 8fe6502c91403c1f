using System;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct double4
{
    /// <summary>Returns a value that indicates whether all pairs of elements in two specified vectors are equal.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns><see langword="true"/> if all components are equal; otherwise, <see langword="false"/>.</returns>
    /// <remarks>This method performs a component-wise <c>==</c> comparison operation.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(double4 a, double4 b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z && a.W == b.W;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(double4 a, double4 b) => !(a == b);

    // Vectors have no total order, so the scalar comparison interfaces are unsupported.
    int IComparable.CompareTo(object? obj) => throw new NotSupportedException("double4 has no total order.");
    int IComparable<double4>.CompareTo(double4 other) => throw new NotSupportedException("double4 has no total order.");
    static bool IComparisonOperators<double4, double4, bool>.operator <(double4 a, double4 b) => throw new NotSupportedException("double4 has no total order.");
    static bool IComparisonOperators<double4, double4, bool>.operator <=(double4 a, double4 b) => throw new NotSupportedException("double4 has no total order.");
    static bool IComparisonOperators<double4, double4, bool>.operator >(double4 a, double4 b) => throw new NotSupportedException("double4 has no total order.");
    static bool IComparisonOperators<double4, double4, bool>.operator >=(double4 a, double4 b) => throw new NotSupportedException("double4 has no total order.");

    /// <summary>Returns a <see langword="bool4"/> that indicates whether each component of a specified <see langword="double4"/> is less than the corresponding component in another specified vector.</summary>
    /// <param name="a">The first vector to compare.</param>
    /// <param name="b">The second vector to compare.</param>
    /// <returns>The component-wise <c>less than</c> comparison of the supplied vectors.</returns>
    /// <remarks>This method performs a component-wise <c>&lt;</c> comparison.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <(double4 a, double4 b)
        => new((a.X < b.X), (a.Y < b.Y), (a.Z < b.Z), (a.W < b.W));

    /// <summary>Returns a <see langword="bool4"/> that indicates whether each component of a specified <see langword="double4"/> is less than or equal to the corresponding component in another specified vector.</summary>
    /// <param name="a">The first vector to compare.</param>
    /// <param name="b">The second vector to compare.</param>
    /// <returns>The component-wise <c>less than or equal to</c> comparison of the supplied vectors.</returns>
    /// <remarks>This method performs a component-wise <c>&lt;=</c> comparison.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <=(double4 a, double4 b)
        => new((a.X <= b.X), (a.Y <= b.Y), (a.Z <= b.Z), (a.W <= b.W));

    /// <summary>Returns a <see langword="bool4"/> that indicates whether each component of a specified <see langword="double4"/> is greater than the corresponding component in another specified vector.</summary>
    /// <param name="a">The first vector to compare.</param>
    /// <param name="b">The second vector to compare.</param>
    /// <returns>The component-wise <c>greater than</c> comparison of the supplied vectors.</returns>
    /// <remarks>This method performs a component-wise <c>&gt;</c> comparison.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >(double4 a, double4 b)
        => new((a.X > b.X), (a.Y > b.Y), (a.Z > b.Z), (a.W > b.W));

    /// <summary>Returns a <see langword="bool4"/> that indicates whether each component of a specified <see langword="double4"/> is greater than or equal to the corresponding component in another specified vector.</summary>
    /// <param name="a">The first vector to compare.</param>
    /// <param name="b">The second vector to compare.</param>
    /// <returns>The component-wise <c>greater than or equal to</c> comparison of the supplied vectors.</returns>
    /// <remarks>This method performs a component-wise <c>&gt;=</c> comparison.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >=(double4 a, double4 b)
        => new((a.X >= b.X), (a.Y >= b.Y), (a.Z >= b.Z), (a.W >= b.W));

    /// <summary>Returns a <see langword="bool4" /> that indicates whether each component of a specified <see langword="double4" /> is zero.</summary>
    /// <param name="value">The vector to test for <see cref="Zero"/>.</param>
    /// <returns>The component-wise zero comparison of the supplied vector.</returns>
    /// <remarks>This method performs a component-wise <c>== 0</c> comparison.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsZero(double4 value)
        => new(value.X == 0d, value.Y == 0d, value.Z == 0d, value.W == 0d);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<double4>.IsZero(double4 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static double4 operator ++(double4 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static double4 operator --(double4 value) => value - One;

    /// <summary>Returns a value that indicates whether each component of a specified vector is even.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is an even integer; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsEvenInteger(double4 value)
        => new(double.IsEvenInteger(value.X), double.IsEvenInteger(value.Y), double.IsEvenInteger(value.Z), double.IsEvenInteger(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is odd.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is an odd integer; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsOddInteger(double4 value)
        => new(double.IsOddInteger(value.X), double.IsOddInteger(value.Y), double.IsOddInteger(value.Z), double.IsOddInteger(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is negative.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is negative; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsNegative(double4 value)
        => new(double.IsNegative(value.X), double.IsNegative(value.Y), double.IsNegative(value.Z), double.IsNegative(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is positive.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is positive; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsPositive(double4 value)
        => new(double.IsPositive(value.X), double.IsPositive(value.Y), double.IsPositive(value.Z), double.IsPositive(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is finite.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is finite; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsFinite(double4 value)
        => new(double.IsFinite(value.X), double.IsFinite(value.Y), double.IsFinite(value.Z), double.IsFinite(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is infinite.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is infinite; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsInfinity(double4 value)
        => new(double.IsInfinity(value.X), double.IsInfinity(value.Y), double.IsInfinity(value.Z), double.IsInfinity(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is negative infinity.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is negative infinity; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsNegativeInfinity(double4 value)
        => new(double.IsNegativeInfinity(value.X), double.IsNegativeInfinity(value.Y), double.IsNegativeInfinity(value.Z), double.IsNegativeInfinity(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is positive infinity.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is positive infinity; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsPositiveInfinity(double4 value)
        => new(double.IsPositiveInfinity(value.X), double.IsPositiveInfinity(value.Y), double.IsPositiveInfinity(value.Z), double.IsPositiveInfinity(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector represents an integer.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is an integer; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsInteger(double4 value)
        => new(double.IsInteger(value.X), double.IsInteger(value.Y), double.IsInteger(value.Z), double.IsInteger(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is a real number.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is a real number; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsRealNumber(double4 value)
        => new(double.IsRealNumber(value.X), double.IsRealNumber(value.Y), double.IsRealNumber(value.Z), double.IsRealNumber(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is NaN.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is NaN; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsNaN(double4 value)
        => new(double.IsNaN(value.X), double.IsNaN(value.Y), double.IsNaN(value.Z), double.IsNaN(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is normal.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is normal; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsNormal(double4 value)
        => new(double.IsNormal(value.X), double.IsNormal(value.Y), double.IsNormal(value.Z), double.IsNormal(value.W));

    /// <summary>Returns a value that indicates whether each component of a specified vector is subnormal.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>Per component, <see langword="true" /> if the component of <paramref name="value" /> is subnormal; otherwise, <see langword="false" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsSubnormal(double4 value)
        => new(double.IsSubnormal(value.X), double.IsSubnormal(value.Y), double.IsSubnormal(value.Z), double.IsSubnormal(value.W));

    /// <summary>Gets a vector whose components are all negative one, <c>(-1, -1, -1, -1)</c>.</summary>
    public static double4 NegativeOne => new(-1d);
}
