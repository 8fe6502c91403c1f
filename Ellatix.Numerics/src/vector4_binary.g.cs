using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct double4
{
    /// <summary>Scales a vector by a given factor.</summary>
    /// <param name="a">The factor by which to scale the vector.</param>
    /// <param name="b">The vector to scale.</param>
    /// <returns>The scaled vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 Multiply(double a, double4 b) => a * b;

    /// <summary>Multiplies each component of a vector by a scalar value.</summary>
    /// <param name="a">The vector.</param>
    /// <param name="b">The scalar value.</param>
    /// <returns>The scaled vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 operator *(double4 a, double b) => new(a.X * b, a.Y * b, a.Z * b, a.W * b);

    /// <summary>Divides a vector by a scalar value.</summary>
    /// <param name="a">The vector to be divided.</param>
    /// <param name="b">The scalar value.</param>
    /// <returns>The result of division.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 operator /(double4 a, double b) => new(a.X / b, a.Y / b, a.Z / b, a.W / b);

    /// <summary>Returns a new vector whose <see cref="double4.X"/>, <see cref="double4.Y"/>, <see cref="double4.Z"/>, and <see cref="double4.W"/> components are the product of the specified scalar and the supplied vector's components.</summary>
    /// <param name="a">The scalar factor.</param>
    /// <param name="b">The vector.</param>
    /// <returns>The scaled vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 operator *(double a, double4 b)
        => new(a * b.X, a * b.Y, a * b.Z, a * b.W);
}
