using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct double4x4
{
    /// <summary>
    /// True when every element equals the one of <see cref="Identity"/>.
    /// </summary>
    public readonly bool IsIdentity =>
        X == double4.UnitX && Y == double4.UnitY && Z == double4.UnitZ && W == double4.UnitW;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4x4 operator +(double4x4 a, double4x4 b)
    {
        double4x4 result;
        result.X = a.X + b.X;
        result.Y = a.Y + b.Y;
        result.Z = a.Z + b.Z;
        result.W = a.W + b.W;
        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4x4 operator -(double4x4 a, double4x4 b)
    {
        double4x4 result;
        result.X = a.X - b.X;
        result.Y = a.Y - b.Y;
        result.Z = a.Z - b.Z;
        result.W = a.W - b.W;
        return result;
    }

    /// <summary>
    /// Row-vector convention: each row of a is transformed by b, so a * b applies a first, then b.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4x4 operator *(double4x4 a, double4x4 b)
    {
        double4x4 result;
        result.X = double4.Multiply(a.X, b);
        result.Y = double4.Multiply(a.Y, b);
        result.Z = double4.Multiply(a.Z, b);
        result.W = double4.Multiply(a.W, b);
        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4x4 operator *(double4x4 a, double b)
    {
        double4x4 result;
        result.X = a.X * b;
        result.Y = a.Y * b;
        result.Z = a.Z * b;
        result.W = a.W * b;
        return result;
    }

    /// <summary>
    /// Inverts a matrix. Returns false and fills the result with NaN when the determinant is near
    /// zero.
    /// </summary>
    public static bool Invert(double4x4 matrix, out double4x4 result) => InvertKernel(in matrix, out result);

    /// <summary>
    /// Splits an affine matrix into scale, rotation and translation, applied in that order.
    /// Returns false, with an identity rotation, when a scale is zero so no rotation can be
    /// recovered. A mirroring matrix (negative determinant) gets a negative X scale.
    /// </summary>
    public static bool Decompose(double4x4 matrix, out double3 scale, out doubleQuat rotation, out double3 translation)
    {
        translation = matrix.W.XYZ;

        var x = matrix.X.XYZ;
        var y = matrix.Y.XYZ;
        var z = matrix.Z.XYZ;
        scale = new double3(x.Length(), y.Length(), z.Length());
        if (double3.Dot(double3.Cross(x, y), z) < 0)
            scale.X = -scale.X;

        if (scale.X == 0 || scale.Y == 0 || scale.Z == 0)
        {
            rotation = doubleQuat.Identity;
            return false;
        }

        double4x4 unscaled = Identity;
        unscaled.X = new double4(x / scale.X, 0);
        unscaled.Y = new double4(y / scale.Y, 0);
        unscaled.Z = new double4(z / scale.Z, 0);
        rotation = doubleQuat.CreateFromRotationMatrix(unscaled);
        return true;
    }
}
