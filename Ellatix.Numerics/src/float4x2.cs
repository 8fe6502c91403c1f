/*
 * Builds a float4x2 by storing four float2 values in X, Y, Z and W.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float4x2
{
    public float4x2(float2 x, float2 y, float2 z, float2 w)
    {
        X = x;
        Y = y;
        Z = z;
        W = w;
    }
}
