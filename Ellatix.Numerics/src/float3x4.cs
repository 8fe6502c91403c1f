/*
 * Builds a float3x4 by storing three float4 values in X, Y and Z.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float3x4
{
    public float3x4(float4 x, float4 y, float4 z)
    {
        X = x;
        Y = y;
        Z = z;
    }
}
