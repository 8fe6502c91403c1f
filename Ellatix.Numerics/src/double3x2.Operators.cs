using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct double3x2
{
    /// <summary>
    /// Angles this close (a thousandth of a degree) to a multiple of a right angle are snapped to
    /// it by CreateRotation.
    /// </summary>
    private const double RotationEpsilon = 0.001 * double.Pi / 180;

    /// <summary>
    /// True when every element equals the one of <see cref="Identity"/>.
    /// </summary>
    public readonly bool IsIdentity => X == double2.UnitX && Y == double2.UnitY && Z == double2.Zero;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double3x2 operator +(double3x2 a, double3x2 b)
    {
        double3x2 result;
        result.X = a.X + b.X;
        result.Y = a.Y + b.Y;
        result.Z = a.Z + b.Z;
        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double3x2 operator -(double3x2 a, double3x2 b)
    {
        double3x2 result;
        result.X = a.X - b.X;
        result.Y = a.Y - b.Y;
        result.Z = a.Z - b.Z;
        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double3x2 operator *(double3x2 a, double b)
    {
        double3x2 result;
        result.X = a.X * b;
        result.Y = a.Y * b;
        result.Z = a.Z * b;
        return result;
    }
}
