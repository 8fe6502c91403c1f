using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float4
{
    /// <summary>Scales a vector by a given factor.</summary>
    /// <param name="a">The factor by which to scale the vector.</param>
    /// <param name="b">The vector to scale.</param>
    /// <returns>The scaled vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Multiply(float a, float4 b) => a * b;

    /// <summary>Multiplies each component of a vector by a scalar value.</summary>
    /// <param name="a">The vector.</param>
    /// <param name="b">The scalar value.</param>
    /// <returns>The scaled vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 operator *(float4 a, float b) => new(a.X * b, a.Y * b, a.Z * b, a.W * b);

    /// <summary>Divides a vector by a scalar value.</summary>
    /// <param name="a">The vector to be divided.</param>
    /// <param name="b">The scalar value.</param>
    /// <returns>The result of division.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 operator /(float4 a, float b) => new(a.X / b, a.Y / b, a.Z / b, a.W / b);

    /// <summary>Returns a new vector whose <see cref="float4.X"/>, <see cref="float4.Y"/>, <see cref="float4.Z"/>, and <see cref="float4.W"/> components are the product of the specified scalar and the supplied vector's components.</summary>
    /// <param name="a">The scalar factor.</param>
    /// <param name="b">The vector.</param>
    /// <returns>The scaled vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 operator *(float a, float4 b)
        => new(a * b.X, a * b.Y, a * b.Z, a * b.W);
}
