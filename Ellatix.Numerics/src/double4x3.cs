/*
 * Builds a double4x3 by storing four double3 values in X, Y, Z and W.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct double4x3
{
    public double4x3(double3 x, double3 y, double3 z, double3 w)
    {
        X = x;
        Y = y;
        Z = z;
        W = w;
    }
}
