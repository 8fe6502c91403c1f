/*
 * Builds a float2x2 by storing the two given float2 values in X and Y.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float2x2
{
    public float2x2(float2 x, float2 y)
    {
        X = x;
        Y = y;
    }
}
