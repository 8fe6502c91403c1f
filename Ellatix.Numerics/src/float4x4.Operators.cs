using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float4x4
{
    /// <summary>
    /// True when every element equals the one of <see cref="Identity"/>.
    /// </summary>
    public readonly bool IsIdentity =>
        X == float4.UnitX && Y == float4.UnitY && Z == float4.UnitZ && W == float4.UnitW;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 operator +(float4x4 a, float4x4 b)
    {
        float4x4 result;
        result.X = a.X + b.X;
        result.Y = a.Y + b.Y;
        result.Z = a.Z + b.Z;
        result.W = a.W + b.W;
        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 operator -(float4x4 a, float4x4 b)
    {
        float4x4 result;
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
    public static float4x4 operator *(float4x4 a, float4x4 b)
    {
        float4x4 result;
        result.X = float4.Multiply(a.X, b);
        result.Y = float4.Multiply(a.Y, b);
        result.Z = float4.Multiply(a.Z, b);
        result.W = float4.Multiply(a.W, b);
        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 operator *(float4x4 a, float b)
    {
        float4x4 result;
        result.X = a.X * b;
        result.Y = a.Y * b;
        result.Z = a.Z * b;
        result.W = a.W * b;
        return result;
    }

    /// <summary>
    /// Splits an affine matrix into scale, rotation and translation, applied in that order.
    /// Returns false, with an identity rotation, when a scale is zero so no rotation can be
    /// recovered. A mirroring matrix (negative determinant) gets a negative X scale.
    /// </summary>
    public static bool Decompose(float4x4 matrix, out float3 scale, out floatQuat rotation, out float3 translation)
    {
        translation = matrix.W.XYZ;

        var x = matrix.X.XYZ;
        var y = matrix.Y.XYZ;
        var z = matrix.Z.XYZ;
        scale = new float3(x.Length(), y.Length(), z.Length());
        if (float3.Dot(float3.Cross(x, y), z) < 0)
            scale.X = -scale.X;

        if (scale.X == 0 || scale.Y == 0 || scale.Z == 0)
        {
            rotation = floatQuat.Identity;
            return false;
        }

        float4x4 unscaled = Identity;
        unscaled.X = new float4(x / scale.X, 0);
        unscaled.Y = new float4(y / scale.Y, 0);
        unscaled.Z = new float4(z / scale.Z, 0);
        rotation = floatQuat.CreateFromRotationMatrix(unscaled);
        return true;
    }
}
