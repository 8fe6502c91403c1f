using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float3x2
{
    /// <summary>
    /// Angles this close (a thousandth of a degree) to a multiple of a right angle are snapped to
    /// it by CreateRotation.
    /// </summary>
    private const float RotationEpsilon = 0.001f * float.Pi / 180;

    /// <summary>
    /// True when every element equals the one of <see cref="Identity"/>.
    /// </summary>
    public readonly bool IsIdentity => X == float2.UnitX && Y == float2.UnitY && Z == float2.Zero;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 operator +(float3x2 a, float3x2 b)
    {
        float3x2 result;
        result.X = a.X + b.X;
        result.Y = a.Y + b.Y;
        result.Z = a.Z + b.Z;
        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 operator -(float3x2 a, float3x2 b)
    {
        float3x2 result;
        result.X = a.X - b.X;
        result.Y = a.Y - b.Y;
        result.Z = a.Z - b.Z;
        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 operator *(float3x2 a, float b)
    {
        float3x2 result;
        result.X = a.X * b;
        result.Y = a.Y * b;
        result.Z = a.Z * b;
        return result;
    }
}
