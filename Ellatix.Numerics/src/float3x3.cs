/*
 * Builds a matrix from three rows, stored in X, Y and Z in order.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float3x3
{
    public float3x3(float3 x, float3 y, float3 z)
    {
        X = x;
        Y = y;
        Z = z;
    }
}
