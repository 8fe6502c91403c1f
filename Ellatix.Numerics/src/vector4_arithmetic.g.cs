using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct double4
{
    /// <summary>Returns the supplied vector unchanged (unary plus).</summary>
    /// <param name="a">The vector.</param>
    /// <returns>The supplied vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 operator +(double4 a) => a;

    /// <summary>Returns a new vector whose components are the negated components of the supplied vector.</summary>
    /// <param name="a">The vector.</param>
    /// <returns>The negation of the supplied vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 operator -(double4 a) => new(-a.X, -a.Y, -a.Z, -a.W);

    /// <summary>Returns a new vector whose components are the negated components of the supplied vector.</summary>
    /// <param name="value">The vector.</param>
    /// <returns>The negation of the supplied vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Negate(double4 value)
        => -value;

    /// <summary>Adds two vectors element by element.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>The vector that results from adding the corresponding elements of the two vectors together.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 operator +(double4 a, double4 b) => new(a.X + b.X, a.Y + b.Y, a.Z + b.Z, a.W + b.W);

    /// <summary>Subtracts the elements of the second vector from the corresponding elements of the first vector.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>The vector that results from subtracting each element of <paramref name="b" /> from the corresponding element of <paramref name="a" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 operator -(double4 a, double4 b) => new(a.X - b.X, a.Y - b.Y, a.Z - b.Z, a.W - b.W);

    /// <summary>Returns a new vector whose <see cref="double4.X"/>, <see cref="double4.Y"/>, <see cref="double4.Z"/>, and <see cref="double4.W"/> components are the result of multiplying the corresponding components of the supplied vectors.</summary>
    /// <param name="a">The first vector to multiply.</param>
    /// <param name="b">The second vector to multiply.</param>
    /// <returns>A new vector, whose <see cref="double4.X"/>, <see cref="double4.Y"/>, <see cref="double4.Z"/>, and <see cref="double4.W"/> components are the products of the corresponding components of <paramref name="a" /> and <paramref name="b" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 operator *(double4 a, double4 b) => new(a.X * b.X, a.Y * b.Y, a.Z * b.Z, a.W * b.W);

    /// <summary>Divides the first vector by the second, element by element.</summary>
    /// <param name="a">The first vector.</param>
    /// <param name="b">The second vector.</param>
    /// <returns>The vector that results from dividing the first vector by the second.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 operator /(double4 a, double4 b) => new(a.X / b.X, a.Y / b.Y, a.Z / b.Z, a.W / b.W);

    /// <summary>Computes <c>(a * b) + addend</c>, by component.</summary>
    /// <param name="a">The first vector to multiply.</param>
    /// <param name="b">The second vector to multiply.</param>
    /// <param name="addend">The vector to add to the product of <paramref name="a" /> and <paramref name="b" />.</param>
    /// <returns>A new vector whose <see cref="double4.X"/>, <see cref="double4.Y"/>, <see cref="double4.Z"/>, and <see cref="double4.W"/> components are the products of the corresponding components of <paramref name="a" /> and <paramref name="b" />, plus <paramref name="addend" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 FusedMultiplyAdd(double4 a, double4 b, double4 addend)
        => new(double.FusedMultiplyAdd(a.X, b.X, addend.X), double.FusedMultiplyAdd(a.Y, b.Y, addend.Y), double.FusedMultiplyAdd(a.Z, b.Z, addend.Z), double.FusedMultiplyAdd(a.W, b.W, addend.W));

    /// <summary>Computes <c>(a * b) + addend</c>, which may be fused, by component.</summary>
    /// <param name="a">The first vector to multiply.</param>
    /// <param name="b">The second vector to multiply.</param>
    /// <param name="addend">The vector to add to the product of <paramref name="a" /> and <paramref name="b" />.</param>
    /// <returns>A new vector whose <see cref="double4.X"/>, <see cref="double4.Y"/>, <see cref="double4.Z"/>, and <see cref="double4.W"/> components are the products of the corresponding components of <paramref name="a" /> and <paramref name="b" />, plus <paramref name="addend" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 MultiplyAddEstimate(double4 a, double4 b, double4 addend)
        => new(double.MultiplyAddEstimate(a.X, b.X, addend.X), double.MultiplyAddEstimate(a.Y, b.Y, addend.Y), double.MultiplyAddEstimate(a.Z, b.Z, addend.Z), double.MultiplyAddEstimate(a.W, b.W, addend.W));

    /// <summary>Computes the remainder by dividing the specified vector by another one.</summary>
    /// <remarks>This method computes the remainder using the IEEE 754-2019 <c>remainder</c> operation rather than the C-style <c>fmod</c> operation.</remarks>
    /// <param name="a">The dividend.</param>
    /// <param name="b">The divisor.</param>
    /// <returns>The resulting vector of dividing the specified vector by another one.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Ieee754Remainder(double4 a, double4 b)
        => new(double.Ieee754Remainder(a.X, b.X), double.Ieee754Remainder(a.Y, b.Y), double.Ieee754Remainder(a.Z, b.Z), double.Ieee754Remainder(a.W, b.W));

    /// <summary>Multiplies a vector by the specified power of two.</summary>
    /// <param name="value">The vector whose exponents are to be adjusted.</param>
    /// <param name="n">The integer power of 2 by which to multiply.</param>
    /// <returns>The result of multiplying the specified vector by 2 raised to the power <paramref name="n"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 ScaleB(double4 value, int n)
        => new(double.ScaleB(value.X, n), double.ScaleB(value.Y, n), double.ScaleB(value.Z, n), double.ScaleB(value.W, n));
}
