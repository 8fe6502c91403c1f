/*
 * Builds a float2x3 by storing three float2 values in X, Y and Z.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float2x3
{
    public float2x3(float2 x, float2 y, float2 z)
    {
        X = x;
        Y = y;
        Z = z;
    }
}
