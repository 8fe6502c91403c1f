/*
 * Builds a float4x3 by storing four float3 values in X, Y, Z and W.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float4x3
{
    public float4x3(float3 x, float3 y, float3 z, float3 w)
    {
        X = x;
        Y = y;
        Z = z;
        W = w;
    }
}
