/*
 * Builds a float2x4 by storing two float4 values in X and Y.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float2x4
{
    public float2x4(float4 x, float4 y)
    {
        X = x;
        Y = y;
    }
}
